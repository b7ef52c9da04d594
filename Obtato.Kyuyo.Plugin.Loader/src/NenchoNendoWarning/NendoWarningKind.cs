/*
 * Names six kinds of year warning; the _NK members pair with NextYear and AfterNextYear.
 */
namespace Obtato.Kyuyo.Plugin.Loader.NenchoNendoWarning
{
    public enum NendoWarningKind
    {
        PreviousYear,               
        NextYearNencho,             
        NextYear,                   
        AfterNextYear,              
        NextYear_NK,                
        AfterNextYear_NK,          
    }


}
