/*
 * Each instance builds its own dictionary from PCDeskOutputFormType to the label shown for that
 * choice, and the private setter leaves it to the constructor to fill.
 */
using System.Collections.Generic;
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models {
    public class OutputFormTypeComboBoxItem {
        public Dictionary<PCDeskOutputFormType, string> OutputFormTypeComboBoxItems { get; private set; }


        public OutputFormTypeComboBoxItem() {
            // Only four members have entries; NotSet has none, so indexing with it throws
            // KeyNotFoundException.
            OutputFormTypeComboBoxItems = new Dictionary<PCDeskOutputFormType, string>() {
                { PCDeskOutputFormType.KyuyoShiharaiHokokusho, "給与支払報告書" },
                { PCDeskOutputFormType.GensenShoshuhyo,        "源泉徴収票" },
                { PCDeskOutputFormType.Both,                             "給与支払報告書/源泉徴収票" },
                { PCDeskOutputFormType.None,                             "出力しない" },
            };
  }

    }
}
