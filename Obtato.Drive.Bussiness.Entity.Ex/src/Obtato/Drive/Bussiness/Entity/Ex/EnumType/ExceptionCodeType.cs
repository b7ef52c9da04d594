using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType
{
    /// <summary>
    /// 例外コード種別
    /// </summary>
    [Serializable]
    public enum ExceptionCodeType
    {
        /// <summary>
        /// ArgumentException
        /// </summary>
        ArgumentException = 0,

        /// <summary>
        /// ArgumentNullException
        /// </summary>
        ArgumentNullException,

        /// <summary>
        /// CommonStatusException
        /// </summary>
        CommonStatusException,

        /// <summary>
        /// DirectoryNotFoundException
        /// </summary>
        DirectoryNotFoundException,

        /// <summary>
        /// FileLockException
        /// </summary>
        FileLockException,

        /// <summary>
        /// FileNotFoundException
        /// </summary>
        FileNotFoundException,

        /// <summary>
        /// InvalidOperationException
        /// </summary>
        InvalidOperationException,

        /// <summary>
        /// IPAddressMismatchException
        /// </summary>
        IPAddressMismatchException,

        /// <summary>
        /// MyPageException
        /// </summary>
        MyPageException,

        /// <summary>
        /// OperationLockException
        /// </summary>
        OperationLockException,

        /// <summary>
        /// OverSizeException
        /// </summary>
        OverSizeException,

        /// <summary>
        /// UnLoginException
        /// </summary>
        UnLoginException,

        /// <summary>
        /// DuplicateNameException
        /// </summary>
        DuplicateNameException,

        /// <summary>
        /// NameLengthException
        /// </summary>
        NameLengthException,

        /// <summary>
        /// 未サポートバージョン例外
        /// </summary>
        NotSupportedVersionException


    }
}
