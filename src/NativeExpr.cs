/*
 * Declares the signature for functions called from expressions, taking a Variable array and
 * returning a Variable, plus the error codes expressions report.
 */
namespace Access
{
    public delegate Base.Variable ExpressoDelegate(Base.Variable[] aParameters);

    public enum ExpressoErrorType
    {
        /// <summary>
        /// Unknown is 0 and the rest count up by one in declaration order, so inserting or
        /// reordering entries changes their numeric values.
        /// </summary>
        Unknown = 0,
        AssignmentIsConst,
        InvalidResult,
        LeftHandSideMissing,
        MissingBracket,
        MissingFunction,
        NothingToDo,
        ObjectNotFound,
        MemberNotAllowed,
        NamespaceNotFound,
        RightHandSideMissing,
        UnaryOperator,
        UnknownNamespace,
        UnknownVariable,
        UnknownMember,
        UnknownOperator,
        UnknownType,
        WrongParameterCount,
        WrongParameterType,
        InvalidIdentifier,
        TypeMismatch,
        OperatorExpected,
        InvalidReturnType,
        NoEffect, //< function has no effect
    }
}
