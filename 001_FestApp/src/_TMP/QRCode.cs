namespace FestApp._TMP {
    using Realms;

    /// <summary>
    /// Class, that represents QR code from database
    /// </summary>
    internal class QRCode {
        /// <summary>
        /// Gets code
        /// </summary>
        public string Code { get; }

        /// <summary>
        /// Gets name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets info
        /// </summary>
        public string Info { get; }

        /// <summary>
        /// Gets points
        /// </summary>
        public int PointsChange { get; }

        /// <summary>
        /// Initialize new instance with parameters
        /// </summary>
        /// <param name="code">Code</param>
        /// <param name="name">Name</param>
        /// <param name="pointsChange">Points</param>
        /// <param name="info">Info</param>
        public QRCode(string code, string name, int pointsChange, string info) {
            // All values are set only here; the get-only properties make instances immutable.
            Code = code;
            Name = name;
            // PointsChange is a signed int, so a code may add or remove points.
            PointsChange = pointsChange;
            Info = info;
        }
    }
}
