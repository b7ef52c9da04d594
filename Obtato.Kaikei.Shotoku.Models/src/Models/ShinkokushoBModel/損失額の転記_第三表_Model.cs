/*
 * Fills Shinkoku3's 総合課税 total and the stock, dividend and futures loss fields from the shared
 * LossAmountCalculator.Instance, reading whatever figures that instance currently holds. The 税金の計算
 * transfer runs first, then the その他 one, and SumUp always returns NoError. No 編集チェック flag is
 * consulted, so each call overwrites these fields, setting them to null when the qualifying loss
 * or income is absent.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel {
    public class 損失額の転記_第三表_Model : ShinkokushoBSumUpModelBase {
        /// <summary>
        /// 指定された集計を行います。
        /// </summary>
        /// <param name="data">申告書Bのデータ</param>
        /// <param name="kessanData">決算書のデータ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(Data.申告書B_V2_0 data,
                                    外部データ_Model_Base kessanData)
		{
			{
				#region グループ:税金の計算への転記

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (税金の計算への転記) ・・・" );

    			{

					#region 総合課税の実分離税額の計算における所得金額から差し引かれる金額に関する事項

					税金の計算への転記( data );

					#endregion
					
				}

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (税金の計算への転記) ." ) ;

				#endregion
			}
			{
				#region グループ:その他への転記

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (その他への転記) ・・・" );

				{

					#region グループ:先物取引

					その他への転記( data );
					#endregion

				}

				System.Diagnostics.Debug.WriteLine( "　第二表から第三表への転記中 (その他への転記) ." );

				#endregion
			}

			return SumupResult.NoError;
		}

		#region 子メソッド

		#region 税金の計算への転記

		/// <summary>
		/// 税金の計算の転記
		/// </summary>
		private void 税金の計算への転記( 申告書B_V2_0 data )
		{
			var shin3 = data.Shinkoku3;

		    // The 総合課税 initial income less this year's deducted loss is combined, through the Sum
		    // helper, with the 長期_分離 income from 損益通算.
		    var calc = LossAmountCalculator.Instance;

		    // 初期総合所得金額 - 本年の所得で差し引く損失額
		    var sub = Sub( calc.Get初期所得金額( ShotokuId.総合課税 ), calc.Get本年分で所得から差し引く損失額( ShotokuId.総合課税 ) );

            // ((先物取引を除く) + 先物取引)
            shin3.税金の計算_総合課税の合計額 =
                Sum( sub, ( (申告書B)data ).損益の通算の計算書.損益通算.所得金額.長期_分離 );
		}
		#endregion

		#region  その他への転記
		/// <summary>
		/// その他への転記
		/// </summary>
		private void その他への転記( 申告書B_V2_0 data )
		{
			var shin3 = data.Shinkoku3;

		    var calc = LossAmountCalculator.Instance;

		    #region 株式等

		    bool b特定 = calc.Has損失額( SonshitsuId.特定投資株式 );
            bool b上場 = calc.Has損失額( SonshitsuId.上場株式等 );

            // kabuKin stays null unless a 特定投資株式 or 上場株式等 loss exists and there is 一般 or 上場 stock
            // income. In that case it is the Sum of both separate-tax deductions.
            decimal? kabuKin = null;
            if ( b特定 || b上場 ) {
                if ( calc.Has所得金額(ShotokuId.一般株式譲渡) ||
                    calc.Has所得金額( ShotokuId.上場株式譲渡 ) ) {
                        kabuKin =
					Sum( 
					        calc.Get本年分で分離課税所得から差し引く損失額( ShotokuId.一般株式譲渡 ),
					        calc.Get本年分で分離課税所得から差し引く損失額( ShotokuId.上場株式譲渡 )
                        );
                }
            }
            shin3.その他_株式等_本年分のから差し引く繰越損失額 = kabuKin;

			// 翌年以降に繰り越される損失の金額(株式等)
            // 公式
            //累算(
            // IF((２－４表内部キー($D192) = 1,２－４表内部キー($H32),IF(２－４表内部キー($D192) = -1,２－４表内部キー($H32)*-1,0)),
            // ２－４表内部キー($H74),
            // ２－４表内部キー($L32))
            var init上場 = calc.Get初期所得金額( ShotokuId.上場株式譲渡 );
            // A null init上場 compares false with < 0, giving 0. For example, init -200000 is passed
            // through NullableAbs, and that result goes into Sum together with both carry-forward
            // amounts.
            if ( b特定 || b上場 || init上場 < 0 ) {
                shin3.その他_株式等_翌年以降に繰り越される損失の金額 =
                        Sum(
                            init上場 < 0 ? NullableAbs( init上場 ) : 0,
                            calc.Get翌年以後に繰り越される損失額( SonshitsuId.特定投資株式 ),
                            calc.Get翌年以後に繰り越される損失額( SonshitsuId.上場株式等 )
                        );
            } else {
                shin3.その他_株式等_翌年以降に繰り越される損失の金額 = null;
            }


			#endregion

			#region 配当

            // Requires both a 上場株式等 loss and listed-dividend income; otherwise the field is
            // cleared to null.
            if ( b上場 && calc.Has所得金額(ShotokuId.上場株式配当)) {
				shin3.その他_配当_本年分のから差し引く繰越損失額 =
						calc.Get本年分で分離課税所得から差し引く損失額( ShotokuId.上場株式配当 );
			} else {
				shin3.その他_配当_本年分のから差し引く繰越損失額 = null;
			}

			#endregion

			#region 先物取引

		    var isExistsSakimono = calc.Has損失額( SonshitsuId.先物取引 );
			decimal? sakimonoKin = null;
			if(calc.Has所得金額(ShotokuId.先物取引)){
				// kin is used when a futures loss exists. With no futures loss, it is used only if
				// a 雑 loss exists and kin is positive; otherwise sakimonoKin stays null.
				var kin = calc.Get本年分で所得から差し引く損失額(ShotokuId.先物取引);
				//対象となる先物取引の損失額がある場合
				if(isExistsSakimono || (!isExistsSakimono && calc.Has損失額(SonshitsuId.雑) && kin > 0))
				{
					sakimonoKin = kin;
				}
			}
			shin3.その他_先物取引_本年分のから差し引く繰越損失額 = sakimonoKin;

		    // 翌年以降に繰り越される損失の金額(先物取引)
            // 先物取引の損失額がある場合           もしくは、 // 所得金額が下がっている場合(マイナス)
            // 公式（先物取引の損失額がある場合）
            //IF(OR((CTRL\100\１\金額(\1,1,1,0) > 0,  CTRL\100\１\金額(\1,1,2,0) > 0  CTRL\100\１\金額(\1,1,3,0) > 0),
            // 累算(
            // ２－４表内部キー($D\290),
            // ２－４表内部キー($H\127),
            // ２－４表内部キー($L\127)
            // ), ０)
            var initシャ = calc.Get初期所得金額( ShotokuId.先物取引 );
            // The same pattern as the stock carry-forward: a negative initial futures income is
            // passed through NullableAbs and summed with the futures carry-forward loss. A null
            // initial income contributes 0.
            if ( isExistsSakimono || initシャ < 0 /* 初期所得金額_分離課税_先物取引*/) {
                shin3.その他_先物取引_翌年以降に繰り越される損失の金額 =
                        Sum(
                                initシャ < 0 ? NullableAbs( initシャ ) : 0/* 初期所得金額_分離課税_先物取引*/,
                                calc.Get翌年以後に繰り越される損失額( SonshitsuId.先物取引 )
                        );
            } else {
                shin3.その他_先物取引_翌年以降に繰り越される損失の金額 = null;
            }

			#endregion
		}

		#endregion

		#endregion
	}
}
