/*
 * Records a source position as member name, file path and line number. Here() lets the compiler
 * fill these in from the call site.
 */
using System;
using System.Runtime.CompilerServices;

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// The aspects location in code.
    /// </summary>
    public sealed class TraceLocation
    {
        #region Static Members
        #region Methods
        /// <summary>
        /// Called as TraceLocation.Here() with no arguments, the compiler supplies the caller's
        /// member, file and line. Passing arguments explicitly overrides them.
        /// </summary>
        public static TraceLocation Here(
            [CallerMemberName] String memberName = default!,
            [CallerFilePath] String filePath = default!,
            [CallerLineNumber] Int32 lineNumber = default)
        {
            return new TraceLocation(memberName, filePath, lineNumber);
        }
        #endregion Methods
        #endregion Static Members

        #region Constructors
        public TraceLocation(
            String memberName,
            String filePath,
            Int32 lineNumber)
        {
            MemberName = memberName;
            FilePath = filePath;
            LineNumber = lineNumber;
        }
        #endregion Constructors

        #region Properties
        public String FilePath { get; }
        public Int32 LineNumber { get; }
        public String MemberName { get; }
        #endregion Properties

        #region Methods
        #region Overridden Members
        /// <inheritdoc/>
        public override String ToString()
        {
            return "at {0} in {1} on {2}".FormatInvariant(MemberName, FilePath, LineNumber);
        }
        #endregion Overridden Members
        #endregion Methods
    }
}
