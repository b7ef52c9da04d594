/*
 * Palette entry for a sticky-note color, holding its ID, name and RGB components, and exposing
 * them as an opaque WPF Color.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    public class FusenColor
    {

        public long ColorId { get; set; }
        public string Name { get; set; }
        public long ColorR { get; set; }
        public long ColorG { get; set; }
        public long ColorB { get; set; }
        /// <summary>
        /// Each component is cast to byte, which in the default unchecked context keeps only the
        /// low 8 bits, so 300 becomes 44.
        /// </summary>
        public System.Windows.Media.Color Color
        {
            get
            {
                return new System.Windows.Media.Color()
                {
                    A = 255,
                    R = (byte)this.ColorR,
                    G = (byte)this.ColorG,
                    B = (byte)this.ColorB
                };
            }
        }
    }
}
