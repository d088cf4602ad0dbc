using System;

namespace Ftp
{
    public class Pop3MessageException : Exception
    {
        /// <summary>
        /// Text returned by ToString; only the two-argument constructor also passes it to the base
        /// Exception as Message.
        /// </summary>
        private string m_exceptionString;

        public Pop3MessageException()
        {
            m_exceptionString = null;
        }

        public Pop3MessageException(String exceptionString)
        {
            m_exceptionString = exceptionString;
        }

        public Pop3MessageException(String exceptionString, Exception ex) : base(exceptionString, ex)
        {
            m_exceptionString = exceptionString;
        }

        /// <summary>
        /// Returns just the stored text, without type name or stack trace, and null after the
        /// parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return m_exceptionString;
        }
    }
}
