/*
 * Picks the default output form for the PCdesk export from the flag passed at construction:
 * KyuyoShiharaiHokokusho alone when the flag is false, otherwise Both. Default re-evaluates on
 * every read, but the flag cannot change after construction, so the answer stays fixed for each
 * instance.
 */
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    public class OutputFormTypeManager : IOutputFormTypeManager
    {
        public PCDeskOutputFormType Default { get {
            return GetDefaultInternal();
        } }

        private BizService.Models.EmployeeModel employeeModel;
        private bool gensenOutput;

        public OutputFormTypeManager(BizService.Models.EmployeeModel model, bool gensenOutput)
        {
            this.employeeModel = model;
            this.gensenOutput = gensenOutput;
        }

        private PCDeskOutputFormType GetDefaultInternal()
        {
            if (!gensenOutput)
            {
                return PCDeskOutputFormType.KyuyoShiharaiHokokusho;
            }

            return PCDeskOutputFormType.Both;
        }
    }


}
