/*
 * A data-context wrapper for one page of the detail list. It copies one slice of the source rows
 * into its own collection and passes header fields through to the source record. The header
 * setters write to the shared source, so every page shows the same header values.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.ShotokuUchiwake
{
    class 申告書BShotokuSplited
    {
        private 申告書BShotoku _baseData;
        private int _start;
        private int _size;
        public 申告書BShotokuSplited(申告書BShotoku baseData, int page, int start, int size)
        {
            this._baseData = baseData;
            this._start = start;
            this._size = size;
            this.PageNumber = page;
            
            // Skip and Take keep at most size rows starting at start, and the loop pads with empty
            // rows so each page holds exactly size rows; for example, 5 remaining rows get 15
            // blank rows added.
            this.明細 =  new ObservableCollection<申告書BShotoku明細>(this._baseData.明細.Skip(start).Take(size));
            while (this.明細.Count < size)
            {
                this.明細.Add(new 申告書BShotoku明細());
            }
        }
        /// <summary>
        /// Both minus-sign properties read the app resource on every get, and the setter of
        /// MinusSignType ignores any value given.
        /// </summary>
        public MinusSignType MinusSign { get { return (MinusSignType)AppResourceHelper.Get("MinusSignValue"); } }

        public int PageNumber { get; set; }
        public 住所Type 住所_下段 { get { return this._baseData.住所_下段; } set { this._baseData.住所_下段 = value; } }
        public 住所Type 住所_上段 { get { return this._baseData.住所_上段; } set { this._baseData.住所_上段 = value; } }

        public decimal? 年分 { get { return this._baseData.年分; } set { this._baseData.年分 = value; } }
        public int 年分_fractionDigits { get { return this._baseData.年分_fractionDigits; } }
        public int 年分_totalDigits { get { return this._baseData.年分_totalDigits; } }
        public B表氏名Type 名前 { get { return this._baseData.名前; } set { this._baseData.名前 = value; } }

        public ObservableCollection<申告書BShotoku明細> 明細 { get; set; }
        public int 明細_totalDigits { get { return this._baseData.明細_totalDigits; } }

        public MinusSignType MinusSignType { get { return (MinusSignType)AppResourceHelper.Get("MinusSignValue"); } set { } }
    }
}
