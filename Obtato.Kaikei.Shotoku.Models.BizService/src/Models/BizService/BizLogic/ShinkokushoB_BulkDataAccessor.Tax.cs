namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
}
