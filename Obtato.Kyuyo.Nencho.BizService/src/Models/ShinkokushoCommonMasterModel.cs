/*
 * An empty class with only a parameterless constructor and no other members.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public class ShinkokushoCommonMasterModel
    {
        public ShinkokushoCommonMasterModel()
        {
        }
    }
}
