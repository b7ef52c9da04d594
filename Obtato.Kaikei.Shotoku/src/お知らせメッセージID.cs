/*
 * Defines the notice message identifiers. None is zero, and each later member is numbered one
 * above the member before it, so the values follow declaration order and not the digits in the
 * names.
 */
namespace Obtato.Kaikei.Shotoku {

    /// <summary>
    /// お知らせメッセージ
    /// </summary>
    public enum お知らせメッセージID {
        /// <summary>
        /// None
        /// </summary>
        None = 0,

        A001,

        A002,

        A003,

        A004,

        A005,

        A006,

        A007,

        A008,

        A009,

        A010,

        A011,

        A012,

        A013,


        B201,

        B202,

        B203,

        B204,

        B205,


        /// <summary>
        /// The numbering runs on across groups: A001 is 1, B201 is 14 and A101 is 19. Inserting or
        /// moving any member shifts every value after it.
        /// </summary>
        A101,

        A102,

        A103,

        A105,

        A106,

        A107,

        A108,

        A111,



        B301,

        B303,

        B304,

        B305,

        B306,

        B314,

        B315,

        B316,

        B317,

        B318,

        B319,

        B320,

        B321,

        B322,

        B323,

        B324,

        B325,

        B327,

        B328,

        B329,

        B330,

        B331,

        B332,

        B333,

        B334,

        B335,




        C401,

        C402,


        C501,

        C502,

        C503,

        C504,

        C505,

        C506,

        C507,

        C508,

        C509,

        C510
    }
}
