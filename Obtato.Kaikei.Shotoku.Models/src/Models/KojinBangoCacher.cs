using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 個人番号のキャッシュ: the individual numbers of the spouse, dependants, family employees and
    /// relatives with retirement income, kept in memory while the program runs and never saved.
    /// </summary>
    public sealed class KojinBangoCacher
    {
        private static readonly KojinBangoCacher instance = new KojinBangoCacher();

        private KojinBangoCacher()
        {
            this.FuyoShinzoku = new List<string>();
            this.JigyoSenjusha = new List<string>();
            this.Taishokusha = new List<string>();
        }

        public static KojinBangoCacher Instatnce
        {
            get { return instance; }
        }

        public string Haigusha { get; set; }

        public List<string> FuyoShinzoku { get; private set; }

        public List<string> JigyoSenjusha { get; private set; }

        public List<string> Taishokusha { get; private set; }

        public void Clear()
        {
            this.Haigusha = null;
            this.FuyoShinzoku.Clear();
            this.JigyoSenjusha.Clear();
            this.Taishokusha.Clear();
        }
    }
}
