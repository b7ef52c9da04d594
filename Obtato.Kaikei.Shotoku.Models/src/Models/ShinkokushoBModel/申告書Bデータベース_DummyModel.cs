/*
 * Builds an in-memory return-form model for tests or previews, a service proxy for the same return
 * data, and the year constants that the forms use. The dummy model creates one image object per
 * form sheet. Its read method passes a version view of the incoming return to every image, then
 * overwrites the transmittal note and the deduction detail sections with generated values. Its
 * save, print-option and dispose members do no work and report success. The proxy forwards each
 * call to the remote service endpoint through the base class's CallService.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
 using System;
 using System.Collections.ObjectModel;
 using Obtato.Kaikei.Shotoku.Data;
 using Obtato.Kaikei.Shotoku.ServiceContract;
 using Obtato.Kaikei.Shotoku.ServiceProxy;
 using Obtato.Kaikei.Shotoku.Properties;
 
 using Obtato.App.Kaikei.Plugin.VelleVex;
 
 using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard;
 
 /// <summary>
 /// Holds one dummy image per form sheet of the return and fills them from a return object. The
 /// fill values come from the inherited DummyDataGenerator helpers.
 /// </summary>
 public class 申告書Bデータベース_DummyModel : DummyDataGenerator , IDisposable , I申告書Bデータベース_Model  {
  
  
  
  public 第一表_DummyDBImage 第一表 { get; set; }
  public 第二表_DummyDBImage 第二表 { get; set; }
  public 第三表_DummyDBImage 第三表 { get; set; }
  public 第四表1_DummyDBImage 第四表1 { get; set; }
  public 第四表2_DummyDBImage 第四表2 { get; set; }
  public 医療費の明細書_DummyDBImage 医療費の明細書 { get; set; }
  public 株式等の譲渡所得等の計算明細書_第一表_DummyDBImage 株式等の譲渡所得等の計算明細書1 { get; set; }
  public 株式等の譲渡所得等の計算明細書_第二表_DummyDBImage 株式等の譲渡所得等の計算明細書2 { get; set; }
  public 所得の内訳書_DummyDBImage 所得の内訳書 { get; set; }
  public 譲渡所得内訳書_土地_建物_1面_DummyDBImage 譲渡所得内訳書_土地_建物1 { get; set; }
  public 譲渡所得内訳書_土地_建物_2面_DummyDBImage 譲渡所得内訳書_土地_建物2 { get; set; }
  public 譲渡所得内訳書_土地_建物_3面_DummyDBImage 譲渡所得内訳書_土地_建物3 { get; set; }
  public 譲渡所得内訳書_土地_建物_4面_DummyDBImage 譲渡所得内訳書_土地_建物4 { get; set; }
  public 譲渡所得内訳書_土地_建物_5面_1_DummyDBImage 譲渡所得内訳書_土地_建物5_1 { get; set; }
  public 譲渡所得内訳書_土地_建物_5面_2_DummyDBImage 譲渡所得内訳書_土地_建物5_2 { get; set; }
  public 付表_株式等譲渡損失の繰越用_第一表_DummyDBImage 付表_株式等譲渡損失の繰越用1 { get; set; }
  public 付表_株式等譲渡損失の繰越用_第二表_DummyDBImage 付表_株式等譲渡損失の繰越用2 { get; set; }
  public 先物取引の雑所得等の計算明細書_DummyDBImage 先物取引の雑所得等の計算明細書 { get; set; }
  public 付表_先物取引に係る繰越損失用_DummyDBImage 付表_先物取引に係る繰越損失用 { get; set; }
  public 本年分で差し引く繰越損失額_DummyDBImage 本年分で差し引く繰越損失額 { get; set; }
  public 内訳_所得_DummyDBImage 内訳_所得 { get; set; }
  public 内訳_控除_DummyDBImage 内訳_控除 { get; set; }
  public 内訳_扶養_DummyDBImage 内訳_扶養 { get; set; }
  public 内訳_税金_DummyDBImage 内訳_税金 { get; set; }
  public 山林所得金額の計算_DummyDBImage 山林所得金額 { get; set; }
  public 退職所得金額の計算_DummyDBImage 退職所得金額 { get; set; }
  public 分離課税の上場株式等の配当所得金額の計算_DummyDBImage 分離課税の上場株式等の配当所得金額の計算 { get; set; }
  public 分離課税の譲渡所得金額の計算_DummyDBImage 分離課税の譲渡所得金額の計算 { get; set; }
  public 損益通算_DummyDBImage 損益の通算の計算書 { get; set; }
  public 分離課税の先物取引の所得等金額の計算_DummyDBImage 分離課税の先物取引の所得等金額の計算 { get; set; }
  public 還付金受取場所_DummyDBImage 還付金受取場所 { get; set; }
  
  
  
  /// <summary>
  /// Every image property is filled here, so the read method can call each of them without null
  /// checks, unless a caller later sets one to null through its public setter.
  /// </summary>
  public 申告書Bデータベース_DummyModel()  {
    
    
    
    this.第一表 = new 第一表_DummyDBImage();
    this.第二表 = new 第二表_DummyDBImage();
    this.第三表 = new 第三表_DummyDBImage();
    this.第四表1 = new 第四表1_DummyDBImage();
    this.第四表2 = new 第四表2_DummyDBImage();
	this.医療費の明細書 = new 医療費の明細書_DummyDBImage();
    this.株式等の譲渡所得等の計算明細書1 = new 株式等の譲渡所得等の計算明細書_第一表_DummyDBImage();
    this.株式等の譲渡所得等の計算明細書2 = new 株式等の譲渡所得等の計算明細書_第二表_DummyDBImage();
    this.所得の内訳書 = new 所得の内訳書_DummyDBImage();
    this.譲渡所得内訳書_土地_建物1 = new 譲渡所得内訳書_土地_建物_1面_DummyDBImage();
    this.譲渡所得内訳書_土地_建物2 = new 譲渡所得内訳書_土地_建物_2面_DummyDBImage();
    this.譲渡所得内訳書_土地_建物3 = new 譲渡所得内訳書_土地_建物_3面_DummyDBImage();
    this.譲渡所得内訳書_土地_建物4 = new 譲渡所得内訳書_土地_建物_4面_DummyDBImage();
    this.譲渡所得内訳書_土地_建物5_1 = new 譲渡所得内訳書_土地_建物_5面_1_DummyDBImage();
    this.譲渡所得内訳書_土地_建物5_2 = new 譲渡所得内訳書_土地_建物_5面_2_DummyDBImage();
    this.付表_株式等譲渡損失の繰越用1 = new 付表_株式等譲渡損失の繰越用_第一表_DummyDBImage();
    this.付表_株式等譲渡損失の繰越用2 = new 付表_株式等譲渡損失の繰越用_第二表_DummyDBImage();
    this.先物取引の雑所得等の計算明細書 = new 先物取引の雑所得等の計算明細書_DummyDBImage();
    this.付表_先物取引に係る繰越損失用 = new 付表_先物取引に係る繰越損失用_DummyDBImage();
    this.本年分で差し引く繰越損失額 = new 本年分で差し引く繰越損失額_DummyDBImage();
    this.内訳_所得 = new 内訳_所得_DummyDBImage();
    this.内訳_控除 = new 内訳_控除_DummyDBImage();
    this.内訳_扶養 = new 内訳_扶養_DummyDBImage();
    this.内訳_税金 = new 内訳_税金_DummyDBImage();
    this.山林所得金額 = new 山林所得金額の計算_DummyDBImage();
    this.退職所得金額 = new 退職所得金額の計算_DummyDBImage();
    this.分離課税の上場株式等の配当所得金額の計算 = new 分離課税の上場株式等の配当所得金額の計算_DummyDBImage();
    this.分離課税の譲渡所得金額の計算 = new 分離課税の譲渡所得金額の計算_DummyDBImage();
    this.分離課税の先物取引の所得等金額の計算 = new 分離課税の先物取引の所得等金額の計算_DummyDBImage();
	this.損益の通算の計算書 = new 損益通算_DummyDBImage();
    this.還付金受取場所 = new 還付金受取場所_DummyDBImage();
  }
  
  public void Set申告書B(Obtato.Kaikei.Shotoku.Data.申告書B data) {
    
  }
  
  /// <summary>申告書Bデータの読み込み</summary>
  /// <param name="data">所得税申告書</param>
  /// <returns>成功／失敗</returns>
  public bool 申告書Bデータの読み込み(ref Obtato.Kaikei.Shotoku.Data.所得税申告書 data) {
    // Each sheet image receives this same converted object, so a change one image makes to it is
    // seen by the images that read after it.
    var shinkokushoB = data.申告書B.AsV130();
    this.第一表.Get申告書B(shinkokushoB);
    this.第二表.Get申告書B(shinkokushoB);
    this.第三表.Get申告書B(shinkokushoB);
    this.第四表1.Get申告書B(shinkokushoB);
    this.第四表2.Get申告書B(shinkokushoB);
	this.医療費の明細書.Get申告書B(shinkokushoB);
    this.株式等の譲渡所得等の計算明細書1.Get申告書B(shinkokushoB);
    this.株式等の譲渡所得等の計算明細書2.Get申告書B(shinkokushoB);
    this.所得の内訳書.Get申告書B(shinkokushoB);
    this.譲渡所得内訳書_土地_建物1.Get申告書B(shinkokushoB);
    this.譲渡所得内訳書_土地_建物2.Get申告書B(shinkokushoB);
    this.譲渡所得内訳書_土地_建物3.Get申告書B(shinkokushoB);
    this.譲渡所得内訳書_土地_建物4.Get申告書B(shinkokushoB);

    this.譲渡所得内訳書_土地_建物5_1.Get申告書B(shinkokushoB);
    this.譲渡所得内訳書_土地_建物5_2.Get申告書B(shinkokushoB);
    this.付表_株式等譲渡損失の繰越用1.Get申告書B(shinkokushoB);
    this.付表_株式等譲渡損失の繰越用2.Get申告書B(shinkokushoB);
	this.損益の通算の計算書.Get申告書B(shinkokushoB);
    this.先物取引の雑所得等の計算明細書.Get申告書B(shinkokushoB);
    this.付表_先物取引に係る繰越損失用.Get申告書B(shinkokushoB);    
    this.本年分で差し引く繰越損失額.Get申告書B(shinkokushoB);
    // Only the refund-receipt image takes the AsV100 view of the return; the other images take the
    // AsV130 object.
    this.還付金受取場所.Get申告書B(shinkokushoB.AsV100());

    this.内訳_所得.Get申告書B(shinkokushoB);
    this.内訳_控除.Get申告書B(shinkokushoB);
    this.内訳_扶養.Get申告書B(shinkokushoB);
    this.内訳_税金.Get申告書B(shinkokushoB);
    
    // スライディングボード
    if (shinkokushoB.申告書B_スライディングボード != null)
    {

      // These four boards are read only when the return has a sliding board; otherwise they keep
      // whatever they held before.
      this.山林所得金額.Get申告書B(shinkokushoB);
      this.退職所得金額.Get申告書B(shinkokushoB);
      this.分離課税の上場株式等の配当所得金額の計算.Get申告書B(shinkokushoB);
      this.分離課税の譲渡所得金額の計算.Get申告書B(shinkokushoB);
    }
    // The futures board is guarded by a separate AsV100 check, so it can be read even when the
    // sliding board is null.
    if (shinkokushoB.AsV100() != null)
    {
      this.分離課税の先物取引の所得等金額の計算.Get申告書B(shinkokushoB);
    }

    // The boards tested above can be skipped, and a return whose sliding board is null also stops
    // here with success.
    if (shinkokushoB.申告書B_スライディングボード == null || shinkokushoB.申告書B_スライディングボード.AsV30() == null)
      return true;

    // The generated detail data below is written only when the sliding board also passes the AsV40
    // view; a null result here ends the method with success and leaves the details untouched.
    if (shinkokushoB.申告書B_スライディングボード.AsV40() == null)
      return true;

    // The transmittal settings are dereferenced without a null check. Only entries already in the
    // other-documents list are overwritten, so an empty list gets no new rows.
    var shinkokushoTsushin = shinkokushoB.申告書等送信票設定;
    foreach (var sonota in shinkokushoTsushin.その他の書類リスト) {
      sonota.関係項目等 = DummyMaxFullString(20);
      sonota.書類名 = DummyMaxFullString(40);
    }
    shinkokushoTsushin.特記事項 = DummyMaxFullString(200);

    //社会保険料明細入力
    shinkokushoB.社会保険料情報 = new 社会保険料情報();
    // The section object is replaced just above, so any social insurance details that came in with
    // the return are discarded before the generated values go in.
    shinkokushoB.社会保険料情報.源泉徴収票の金額 = DummyMaxDecimal(10);
    shinkokushoB.社会保険料情報.提出省略 = DummyBoolean();

    // Adds 100 certificate rows, which gives forms and printing a long list to lay out.
    for (var i=0;i<100;i++) {
      var v = new 社会保険料支払証明書();
      v.種類 = DummyMaxFullString(10);
      v.支払保険料 = DummyMaxDecimal(8);
      shinkokushoB.社会保険料情報.証明書記載事項.Add(v);
    }

    //小規模企業共済等掛金明細入力
    shinkokushoB.小規模企業共済情報 = new 小規模企業共済情報();
    shinkokushoB.小規模企業共済情報.源泉徴収票の金額 = DummyMaxDecimal(10);
    shinkokushoB.小規模企業共済情報.提出省略 = DummyBoolean();

    for (var i=0;i<100;i++) {
      var v = new 小規模企業共済支払証明書();
      v.種類 = DummyMaxFullString(9);
      v.支払掛金 = DummyMaxDecimal(9);
      shinkokushoB.小規模企業共済情報.証明書記載事項.Add(v);
    }

    //生命保険料明細入力
    shinkokushoB.生命保険料情報 = new 生命保険料情報();
    shinkokushoB.生命保険料情報.源泉徴収票の金額 = DummyMaxDecimal(6);
    shinkokushoB.生命保険料情報.源泉徴収票の入力 = DummyBoolean();
    shinkokushoB.生命保険料情報.提出省略 = DummyBoolean();

    for (var i=0;i<100;i++) {
      var v = new 生命保険料控除証明書();
      v.年末調整 = 年末調整等での申告.年末調整;
      v.区分 = 生命保険料の区分.一般新契約;
      v.保険会社の名称 = DummyMaxFullString(30);
      v.支払保険料 = DummyMaxDecimal(8);
      shinkokushoB.生命保険料情報.証明書記載事項.Add(v);
    }

    //地震保険料明細入力
    shinkokushoB.地震保険料情報 = new 地震保険料情報();
    shinkokushoB.地震保険料情報.源泉徴収票の金額 = DummyMaxDecimal(5);
    shinkokushoB.地震保険料情報.源泉徴収票の入力 = DummyBoolean();
    shinkokushoB.地震保険料情報.提出省略 = DummyBoolean();

    // Only 10 earthquake insurance rows are added, unlike the 100 rows used for most other
    // sections.
    for (var i=0;i<10;i++) {
      var v = new 地震保険料控除証明書_V12();
      v.年末調整 = 年末調整等での申告.年末調整;
      v.保険会社の名称 = DummyMaxFullString(30);
      v.地震保険料 = DummyMaxDecimal(8);
      v.旧長期損害保険料 = DummyMaxDecimal(8);
      v.地震保険料控除額計算の採用側 = 地震保険料控除額計算種別.地震保険料計算選択;
      shinkokushoB.地震保険料情報.証明書記載事項.Add(v);
    }

    //寄附金明細入力
    shinkokushoB.寄附金情報 = new 寄附金情報();
    shinkokushoB.寄附金情報.提出省略 = DummyBoolean();

    for (var i=0;i<100;i++) {
      var v = new 寄附金受領証明書();
      v.種類 = DummyMaxFullString(8);
      // Every donation row shares one fixed date, while its text and amounts come from the
      // generators.
      v.寄附年月日 = new DateTime(2021,1,1);
      v.所在地 = DummyMaxFullString(25);
      v.名称 = DummyMaxFullString(15);
      v.金額 = DummyMaxDecimal(9);
      shinkokushoB.寄附金情報.証明書記載事項.Add(v);
    }

    //配偶者・扶養親族明細入力
    shinkokushoB.退職所得配偶者情報 = new 退職所得配偶者();
    shinkokushoB.退職所得配偶者情報.寡婦ひとり親区分 = 寡婦ひとり親控除区分.勤労学生控除;
    // This collection is created here instead of being reused, so the 10 rows below are the only
    // entries; Index runs from 0 to 9 and every row points to reference 0.
    shinkokushoB.退職所得配偶者情報.退職所得配偶者明細 = new ObservableCollection<退職所得配偶者明細>();
    for(var i=0;i<10;i++) {
      shinkokushoB.退職所得配偶者情報.退職所得配偶者明細.Add(new 退職所得配偶者明細() {
        Index = i,
        参照先 = 0,
        氏名 = DummyMaxFullString(20),
        生年月日 = new DateTime(1950,1,1),
        続柄 = DummyMaxFullString(6),
        合計所得金額 = DummyMaxDecimal(9),
        退職所得金額 = DummyMaxDecimal(9),
        障害者区分 = 障害者区分.なし,
        調整 = 配偶者扶養親族調整区分.指定なし,
      });
    }
    
    // Reaching this point also returns true, so a caller cannot tell whether the generated details
    // were written.
    return true;
  }
  
  /// <summary>
  /// Writes generated values into the first 明細_totalDigits rows of the separate-taxation transfer
  /// board.
  /// </summary>
  private void Get分離課税の譲渡所得金額の計算(申告書B_スライディングボード slBoard)
  {
    var board = slBoard.分離課税の譲渡所得金額の計算;
    var max = board.明細_totalDigits;

    // Clearing the copy-from-breakdown flag marks the rows below as entered directly.
    board.内訳書から転記 = false;

    // The board's 明細 must hold at least max rows; a shorter list throws when i reaches its length.
    for (var i = 0; i < max; i++)
    {
      board.明細[i].差引金額_区分通算前 = DummyMaxDecimal(9);
      board.明細[i].差引金額_区分通算後 = DummyMaxDecimal(9);

      board.明細[i].収入金額 = DummyMaxDecimal(9);
      board.明細[i].特別控除額 = DummyMaxDecimal(9);
      board.明細[i].必要経費 = DummyMaxDecimal(9);
      board.明細[i].所得の生ずるところ = DummyMaxFullString(40);
    }
  }

  /// <summary>申告書Bデータの保存</summary>
  /// <param name="data">申告書B</param>
  /// <returns>成功／失敗</returns>
  public bool 申告書Bデータの保存(Obtato.Kaikei.Shotoku.Data.申告書B data) {
    // Nothing is written anywhere; the method only reports success.
    return true;
  }
  
  /// <summary>表示設定データの読み込み</summary>
  /// <returns>表示設定</returns>
  public Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 表示設定データ読み込み() {
    // Both ends of the accounting period and the filing date are set to today, and the mobile
    // number is split into three parts with separate lengths of 6, 4 and 4.
    return new Obtato.Kaikei.Shotoku.Data.申告設定.表示設定() {
      会計期間_自 = DateTime.Today,
      会計期間_至 = DateTime.Today,
      マイナス値の表示 = MinusSignType.Minus,
      不動産所得用紙貸借空欄印刷設定 = false,
      提出日 = DateTime.Today,
      携帯電話番号1 = DummyMaxString(6),
      携帯電話番号2 = DummyMaxString(4),
      携帯電話番号3 = DummyMaxString(4),
    };
  }

  /// <summary>表示設定データの保存</summary>
  /// <param name="data">表示設定</param>
  /// <returns>成功／失敗</returns>
  public bool 表示設定データ保存(Obtato.Kaikei.Shotoku.Data.申告設定.表示設定 data) {
    return true;
  }

  /// <summary>
  /// リソースを破棄する
  /// </summary>
  public void Dispose()
  {
    // Nothing is owned by this model, so disposing it releases nothing.
    return;
  }
  
  public bool 申告書B印刷オプションの保存(Obtato.Kaikei.Shotoku.Data.申告書B data, MinusSignType minusType) {
    return true;
  }
  
  public void 申告書B印刷オプションの読み込み(ref Obtato.Kaikei.Shotoku.Data.所得税申告書 data) {
    // 処理なし
  }
 }
 
 /// <summary>
 /// Client-side proxy that implements the service contract itself, so callers can use it in place
 /// of the service.
 /// </summary>
 public class ShinkokushoBProxy : ProxyBase<IShinkokushoBService>, IShinkokushoBProxy, IShinkokushoBService {
  
  /// <summary>
  /// Binds the proxy to the ShinkokushoBServiceV15 endpoint through the base constructor.
  /// </summary>
  public ShinkokushoBProxy() : base(ServiceEndpoint.ShinkokushoBServiceV15) {
  }
  
  /// <summary>
  /// リソースを破棄する
  /// </summary>
  public void Dispose() {
    return;
  }
  
  public Obtato.Kaikei.Shotoku.Data.所得税申告書 LoadShinkokuBData(Obtato.Kaikei.Shotoku.Data.所得税申告書 data, out bool result) {
    // C# forbids using an out parameter inside a lambda, so the helper object carries both the
    // return value and the out flag out of the callback.
    LoadShinkokuBDataCaller caller = new LoadShinkokuBDataCaller();
    CallService( channel => caller.Call(channel, data) );
    // If the callback never ran, the helper's fields keep their defaults, so result is false and
    // the return value is null.
    result = caller.result;
    return caller.retval;
  }
  
  public bool SaveShinkokuBData(Obtato.Kaikei.Shotoku.Data.申告書B data) {
    // The other calls return the channel's result directly through the generic CallService,
    // because they need no out parameter.
    return CallService<bool>( channel => { return channel.SaveShinkokuBData(data); });
  }
  
  public Obtato.Kaikei.Shotoku.Data.申告書B LoadPrintOption(Obtato.Kaikei.Shotoku.Data.申告書B data) {
    return CallService<Obtato.Kaikei.Shotoku.Data.申告書B>( channel => { return channel.LoadPrintOption(data); });
  }
  
  public bool SavePrintOption(Obtato.Kaikei.Shotoku.Data.申告書B data, MinusSignType minusType) {
    return CallService<bool>( channel => { return channel.SavePrintOption(data, minusType); });
  }
  
  public bool IsExistPastYearData() {
    return CallService<bool>( channel => { return channel.IsExistPastYearData(); });
  }
  /// <summary>
  /// Its fields are written by Call and read by LoadShinkokuBData once CallService returns.
  /// </summary>
  class LoadShinkokuBDataCaller {
    public Obtato.Kaikei.Shotoku.Data.所得税申告書 retval;

    public bool result;
    public void Call(IShinkokushoBService channel, Obtato.Kaikei.Shotoku.Data.所得税申告書 data) {
      retval = channel.LoadShinkokuBData(data, out result);
    }
  }
 }
 
 /// <summary>
 /// Static fields initialize in text order, so the filing year must stay below the settlement year
 /// it adds 1 to; moved above it, it would read 0 and end up as 1. A resource value N gives a
 /// settlement year of N and a filing and age-calculation year of N+1. A resource string that
 /// int.Parse cannot read makes the first use of this class fail with a type initialization
 /// exception.
 /// </summary>
 public class 対応年度 {
  
  /// <summary>
  /// 個人決算書対応年度
  /// </summary>
  public static readonly int 個人決算書対応年度 = int.Parse(Obtato.Kaikei.Shotoku.Properties.Resources.該当年度);

  /// <summary>
  /// 申告書提出年度
  /// </summary>
  public static readonly int 申告書提出年度 = 対応年度.個人決算書対応年度 + 1;

  /// <summary>
  /// 年齢計算用対象年度
  /// </summary>
  public static readonly int 年齢計算用対象年度 = 対応年度.申告書提出年度;
 }
}
