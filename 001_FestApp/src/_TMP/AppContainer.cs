/*
 * Exposes one global, settable Autofac container for code-wide access.
 */
using Autofac;

namespace FestApp._TMP
{
    public static class AppContainer
    {
        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        public static IContainer Container { get; set; }
    }
}
