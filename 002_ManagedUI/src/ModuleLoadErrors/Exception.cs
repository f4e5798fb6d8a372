namespace ModuleLoadErrors
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;

    /// <summary>
    /// This has the same name as System.Exception but is a distinct internal type inside
    /// ModuleLoadErrors. Inside this namespace an unqualified Exception means this class, which is
    /// why the base types below are written fully qualified.
    /// </summary>
    [Serializable]
    internal class Exception : System.Exception
    {
        protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Raised when a C++ module fails to load. The Nested text is intended as a message prefix when
    /// a second failure follows the first.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : System.Exception
    {
        /// <summary>
        ///   The error message that explains a nested exception that occurred after the primary exception.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// The placeholders are filled in this order: {0} type name, {1} message, {2} primary
        /// (inner) exception, {3} nested exception.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        /// <summary>
        ///   The nested exception that occurred after the primary exception.
        /// </summary>
        private System.Exception nestedException = default(System.Exception);

        /// <summary>
        /// The nested exception is read back under the same key GetObjectData writes. A stream that
        /// lacks the key makes GetValue throw SerializationException.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            this.NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        /// <summary>
        ///   Gets or sets the nested exception that occurred after the primary exception.
        /// </summary>
        /// <value>
        ///   The nested exception that occurred after the primary exception.
        /// </value>
        public System.Exception NestedException
        {
            get
            {
                return this.nestedException;
            }

            set
            {
                this.nestedException = value;
            }
        }

        /// <summary>
        ///   Returns the string representation of this exception.
        /// </summary>
        /// <returns>
        ///   The string representation of this exception.
        /// </returns>
        public override string ToString()
        {
            // Null inner or nested exceptions become empty strings, so the formatted output keeps
            // its section markers even when a section is empty.
            string innerString = null;
            if (InnerException != null)
            {
                innerString = InnerException.ToString();
            } else {
                innerString = string.Empty;
            }

            string nestedString = null;
            if (this.NestedException != null)
            {
                nestedString = this.NestedException.ToString();
            } else {
                nestedString = string.Empty;
            }

            return string.Format(formatString, this.GetType(), (this.Message != null) ? this.Message : string.Empty, (innerString != null) ? innerString : string.Empty, (nestedString != null) ? nestedString : string.Empty);
        }

        /// <summary>
        ///   Populates a specified <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with the data required to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first and the nested exception is added after it. The key
            // must stay "NestedException" to match the deserialization constructor.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", this.NestedException, typeof(System.Exception));
        }
    }
}
