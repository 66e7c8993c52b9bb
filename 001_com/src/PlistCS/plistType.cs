namespace PlistCS {
    /// <summary>
    /// Type of plist are we dealing with.
    /// Used to determine which library should handle reading and writing to the plist
    /// </summary>
    public enum plistType {
        /// <summary>
        /// Automaticall determine. File must exist already to work
        /// </summary>
        Auto,
        /// <summary>
        /// Binary plist file
        /// </summary>
        Binary,
        /// <summary>
        /// Xml plist file
        /// </summary>
        Xml
    };
}
