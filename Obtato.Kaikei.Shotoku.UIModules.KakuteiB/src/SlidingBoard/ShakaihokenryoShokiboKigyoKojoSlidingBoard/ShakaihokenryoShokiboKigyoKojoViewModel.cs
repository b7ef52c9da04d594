using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard.Model
{
    /// <summary>
    /// What the social insurance and small business mutual aid deduction board binds: the data of
    /// each of its two parts, the social insurance (保険) and the mutual aid premiums (共済).
    /// </summary>
    public class ShakaihokenryoShokiboKigyoKojoViewModel
    {
        public ShakaihokenryoShokiboKigyoKojoViewModel(社会保険料情報 保険, 小規模企業共済情報 共済)
        {
            this.保険 = new SyakaihokenryoKojoViewModel(保険);
            this.共済 = new SyokiboKigyoViewModel(共済);
        }

        /// <summary>
        /// Social insurance premiums
        /// </summary>
        public SyakaihokenryoKojoViewModel 保険 { get; private set; }

        /// <summary>
        /// Small business mutual aid premiums
        /// </summary>
        public SyokiboKigyoViewModel 共済 { get; private set; }

        /// <summary>
        /// Checks the entries; a refused entry is thrown as a ShakaihokenryoShokiboKigyoKojoException.
        /// </summary>
        public void Validate()
        {
            // On a withholding slip the social insurance amount includes the mutual aid premiums,
            // so the part cannot exceed the whole.
            if (this.共済.源泉徴収票の金額.GetValueOrDefault() > this.保険.源泉徴収票の金額.GetValueOrDefault())
            {
                throw new ShakaihokenryoShokiboKigyoKojoException { Error = ShakaihokenryoShokiboKigyoKojoError.源泉徴収票金額入力不備 };
            }
            try
            {
                this.保険.Validate();
            }
            catch (SyakaihokenryoKojoException e)
            {
                throw new ShakaihokenryoShokiboKigyoKojoException
                {
                    Error = e.Error == SyakaihokenryoKojoError.明細件数超過 ? ShakaihokenryoShokiboKigyoKojoError.明細件数超過 : ShakaihokenryoShokiboKigyoKojoError.未入力項目あり,
                    InvalidItem = e.InvalidItem,
                    InvalidProperty = e.InvalidProperty,
                };
            }
        }

        /// <summary>
        /// Whether the social insurance rows differ from the original data.
        /// </summary>
        public bool HasChanges()
        {
            return this.保険.HasChanges();
        }

        /// <summary>
        /// Writes the edits back into the original data.
        /// </summary>
        public void ApplyChanges()
        {
            this.保険.ApplyChanges();
            this.共済.ApplyChanges();
        }
    }
}

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard
{
    /// <summary>
    /// An entry the social insurance and mutual aid deduction board refuses.
    /// </summary>
    [Serializable]
    class ShakaihokenryoShokiboKigyoKojoException : ApplicationException
    {
        public ShakaihokenryoShokiboKigyoKojoError Error { get; set; }
        public 社会保険料支払証明書 InvalidItem { get; set; }
        public string InvalidProperty { get; set; }
    }
}
