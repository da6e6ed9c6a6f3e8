namespace powerGateServer.SDK
{
    /// <summary>
    ///     Specifies all supported operators usable in queries.
    /// </summary>
    public enum OperatorType
    {
        /// <summary>
        ///     Specifies 'contains'.
        /// </summary>
        Contains = 0,

        /// <summary>
        ///     Specifies 'does not contain'.
        /// </summary>
        DoesNotContain = 1,

        /// <summary>
        ///     Specifies 'starts with'.
        /// </summary>
        StartsWith = 2,

        /// <summary>
        ///     Specifies 'does not start with'.
        /// </summary>
        DoesNotStartWith = 3,

        /// <summary>
        ///     Specifies 'ends with'.
        /// </summary>
        EndsWith = 4,

        /// <summary>
        ///     Specifies 'does not end with'.
        /// </summary>
        DoesNotEndsWith = 5,

        /// <summary>
        ///     Specifies 'equals'.
        /// </summary>
        Equals = 6,

        /// <summary>
        ///     Specifies 'not equal'.
        /// </summary>
        NotEquals = 7,

        /// <summary>
        ///     Specifies 'is empty'.
        /// </summary>
        Empty = 8,

        /// <summary>
        ///     Specifies 'is not empty'.
        /// </summary>
        NotEmpty = 9,

        /// <summary>
        ///     Specifies 'is greater than'.
        /// </summary>
        GreatherThan = 10,

        /// <summary>
        ///     Specifies 'is greater than or equal'.
        /// </summary>
        GreatherThanOrEquals = 11,

        /// <summary>
        ///     Specifies 'is less than'.
        /// </summary>
        LessThan = 12,

        /// <summary>
        ///     Specifies 'is less than or equal'.
        /// </summary>
        LessThanOrEquals = 13
    }
}
