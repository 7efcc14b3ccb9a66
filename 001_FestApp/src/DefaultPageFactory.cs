/*
 * Creates a Xamarin.Forms page from a type given at construction; the type is only checked when
 * CreatePage runs, so an unsuitable type fails there with ArgumentException.
 */
using System;
using FestApp.ProgrammeModule;
using FestApp.ProgrammeModule.Models;
using FestApp.Menu;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using FestApp.ProgrammeModule.Views;
using FestApp.ViewModels;

namespace FestApp
{
    class DefaultPageFactory : IPageFactory
    {
        private Type type;
        public DefaultPageFactory(Type type)
        {
            this.type = type;
        }

        public Page CreatePage()
        {
            if (!typeof(Page).IsAssignableFrom(type))
            {
                throw new ArgumentException("Type '" + type.Name + "' doesn't inherit from type 'Page'");
            }
            // Activator.CreateInstance needs a public parameterless constructor on the type and
            // throws MissingMethodException without one.
            return Activator.CreateInstance(type) as Page;
        }

    }
}
