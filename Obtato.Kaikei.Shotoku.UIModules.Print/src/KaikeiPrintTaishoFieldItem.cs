/*
 * Checkable print entry that calls an optional callback with the current IsSet value whenever a
 * property changes, passing 2 as the base's second argument.
 */
using System;
using Obtato.CommonApp.Print.Window;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
	public class KaikeiPrintTaishoFieldItem : PrintTaishoItem
	{

		public KaikeiPrintTaishoFieldItem(string s, bool isSet)
			: base(s, 2, isSet)
		{
            // Any property change, not only one to IsSet, fires the callback; the null-conditional
            // call does nothing while no handler is assigned.
            PropertyChanged += (sender, e) =>
                {
                    チェック変更時の処理?.Invoke(IsSet);
                };
        }

        /// <summary>
        /// チェックボックス変更時のイベント
        /// </summary>
        public Action<bool> チェック変更時の処理 { get; set; }

        public override string ToString()
        {
            return this.Meisho;
        }
    }
}
