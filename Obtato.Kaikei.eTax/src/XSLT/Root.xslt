<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the serialized form data (EtaxChohyo, root eTax) into the e-Tax data of the income-tax
     return (nta_xsd/RKO0010-240.xsd): the common section from the e-Tax settings, the return's first
     page from the B form, and the cover sheet when it is to go with the data. Compiled into the
     class Obtato.Kaikei.eTax.XSLT.RootXslt; the functions of the etax prefix are XsltExtension's. -->
<xsl:stylesheet version="1.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"
    xmlns:etax="http://www.vendor.example/account/etax"
    xmlns="http://xml.e-tax.nta.go.jp/XSD/shotoku"
    xmlns:gen="http://xml.e-tax.nta.go.jp/XSD/general"
    exclude-result-prefixes="etax">
  <xsl:output method="xml" encoding="utf-8" indent="no" />

  <xsl:template match="/eTax">
    <DATA id="DATA" xsi:schemaLocation="http://xml.e-tax.nta.go.jp/XSD/shotoku RKO0010-240.xsd">
      <RKO0010 VR="24.0.0" id="RKO0010">
        <CONTENTS id="CONTENTS">
          <xsl:call-template name="IT" />
          <xsl:apply-templates select="BHyo/Page1" />
          <xsl:apply-templates select="EtaxSoshinhyo[Output = 'true']" />
        </CONTENTS>
      </RKO0010>
    </DATA>
  </xsl:template>

  <!-- 共通部分 -->
  <xsl:template name="IT">
    <xsl:variable name="settei" select="Settei" />
    <xsl:variable name="bop" select="string(Jigyosho/BOP)" />
    <IT VR="1.0" id="IT">
      <xsl:if test="BHyo/Page1/税務署長 or $settei/zeimushoCode != 0">
        <ZEIMUSHO>
          <xsl:if test="$settei/zeimushoCode != 0">
            <gen:zeimusho_CD><xsl:value-of select="format-number($settei/zeimushoCode, '00000')" /></gen:zeimusho_CD>
          </xsl:if>
          <xsl:for-each select="BHyo/Page1/税務署長"><gen:zeimusho_NM><xsl:value-of select="." /></gen:zeimusho_NM></xsl:for-each>
        </ZEIMUSHO>
      </xsl:if>
      <xsl:for-each select="$settei/userCode"><NOZEISHA_ID><xsl:value-of select="." /></NOZEISHA_ID></xsl:for-each>
      <xsl:for-each select="$settei/furigana"><NOZEISHA_NM_KN><xsl:value-of select="." /></NOZEISHA_NM_KN></xsl:for-each>
      <NOZEISHA_NM><xsl:value-of select="$settei/name" /></NOZEISHA_NM>
      <xsl:if test="$settei/zipCode1 or $settei/zipCode2">
        <NOZEISHA_ZIP>
          <gen:zip1><xsl:value-of select="$settei/zipCode1" /></gen:zip1>
          <gen:zip2><xsl:value-of select="$settei/zipCode2" /></gen:zip2>
        </NOZEISHA_ZIP>
      </xsl:if>
      <xsl:for-each select="$settei/addr"><NOZEISHA_ADR><xsl:value-of select="." /></NOZEISHA_ADR></xsl:for-each>
      <xsl:if test="$settei/telNo1 or $settei/telNo2 or $settei/telNo3">
        <NOZEISHA_TEL>
          <gen:tel1><xsl:value-of select="$settei/telNo1" /></gen:tel1>
          <gen:tel2><xsl:value-of select="$settei/telNo2" /></gen:tel2>
          <gen:tel3><xsl:value-of select="$settei/telNo3" /></gen:tel3>
        </NOZEISHA_TEL>
      </xsl:if>
      <NENBUN>
        <gen:era><xsl:value-of select="etax:EraCode($bop)" /></gen:era>
        <gen:yy><xsl:value-of select="etax:EraYear($bop)" /></gen:yy>
      </NENBUN>
    </IT>
  </xsl:template>

  <!-- 申告書第一表 -->
  <xsl:template match="Page1">
    <KOA020 VR="24.0" id="KOA020">
      <KOA020-1 page="1">
        <xsl:for-each select="収入金額等[事業_営業等_ア or 事業_農業_イ or 不動産_ウ or 利子_エ or 配当_オ or 給与_カ or 雑_公的年金等_キ or 雑_業務 or 雑_その他_ク or 総合譲渡_短期_ケ or 総合譲渡_長期_コ or 一時_サ]">
          <ABB00000>
            <xsl:for-each select="事業_営業等_ア"><ABB00010><xsl:value-of select="." /></ABB00010></xsl:for-each>
            <xsl:for-each select="事業_農業_イ"><ABB00020><xsl:value-of select="." /></ABB00020></xsl:for-each>
            <xsl:for-each select="不動産_ウ"><ABB00030><xsl:value-of select="." /></ABB00030></xsl:for-each>
            <xsl:for-each select="利子_エ"><ABB00040><xsl:value-of select="." /></ABB00040></xsl:for-each>
            <xsl:for-each select="配当_オ"><ABB00050><xsl:value-of select="." /></ABB00050></xsl:for-each>
            <xsl:for-each select="給与_カ"><ABB00060><xsl:value-of select="." /></ABB00060></xsl:for-each>
            <xsl:for-each select="雑_公的年金等_キ"><ABB00070><xsl:value-of select="." /></ABB00070></xsl:for-each>
            <xsl:for-each select="雑_業務"><ABB00080><xsl:value-of select="." /></ABB00080></xsl:for-each>
            <xsl:for-each select="雑_その他_ク"><ABB00090><xsl:value-of select="." /></ABB00090></xsl:for-each>
            <xsl:for-each select="総合譲渡_短期_ケ"><ABB00100><xsl:value-of select="." /></ABB00100></xsl:for-each>
            <xsl:for-each select="総合譲渡_長期_コ"><ABB00110><xsl:value-of select="." /></ABB00110></xsl:for-each>
            <xsl:for-each select="一時_サ"><ABB00120><xsl:value-of select="." /></ABB00120></xsl:for-each>
          </ABB00000>
        </xsl:for-each>
        <xsl:for-each select="所得金額[事業_営業等_01 or 事業_農業_02 or 不動産_03 or 利子_04 or 配当_05 or 給与_06 or 雑_07 or 総合譲渡_一時_08 or 合計_09]">
          <ABC00000>
            <xsl:for-each select="事業_営業等_01"><ABC00010><xsl:value-of select="." /></ABC00010></xsl:for-each>
            <xsl:for-each select="事業_農業_02"><ABC00020><xsl:value-of select="." /></ABC00020></xsl:for-each>
            <xsl:for-each select="不動産_03"><ABC00030><xsl:value-of select="." /></ABC00030></xsl:for-each>
            <xsl:for-each select="利子_04"><ABC00040><xsl:value-of select="." /></ABC00040></xsl:for-each>
            <xsl:for-each select="配当_05"><ABC00050><xsl:value-of select="." /></ABC00050></xsl:for-each>
            <xsl:for-each select="給与_06"><ABC00060><xsl:value-of select="." /></ABC00060></xsl:for-each>
            <xsl:for-each select="雑_07"><ABC00070><xsl:value-of select="." /></ABC00070></xsl:for-each>
            <xsl:for-each select="総合譲渡_一時_08"><ABC00080><xsl:value-of select="." /></ABC00080></xsl:for-each>
            <xsl:for-each select="合計_09"><ABC00090><xsl:value-of select="." /></ABC00090></xsl:for-each>
          </ABC00000>
        </xsl:for-each>
        <xsl:for-each select="差引金額[雑損控除_10 or 医療費控除_11 or 社会保険料控除_12 or 小規模企業共済等掛金控除_13 or 生命保険料控除_14 or 地震保険料控除_15 or 寄附金控除_16 or 寡婦寡夫控除_18 or 勤労学生障害者控除_19_20 or 配偶者控除_21 or 配偶者特別控除_22 or 扶養控除_23 or 基礎控除_24 or 合計_25]">
          <ABD00000>
            <xsl:for-each select="雑損控除_10"><ABD00010><xsl:value-of select="." /></ABD00010></xsl:for-each>
            <xsl:for-each select="医療費控除_11"><ABD00020><xsl:value-of select="." /></ABD00020></xsl:for-each>
            <xsl:for-each select="社会保険料控除_12"><ABD00030><xsl:value-of select="." /></ABD00030></xsl:for-each>
            <xsl:for-each select="小規模企業共済等掛金控除_13"><ABD00040><xsl:value-of select="." /></ABD00040></xsl:for-each>
            <xsl:for-each select="生命保険料控除_14"><ABD00050><xsl:value-of select="." /></ABD00050></xsl:for-each>
            <xsl:for-each select="地震保険料控除_15"><ABD00060><xsl:value-of select="." /></ABD00060></xsl:for-each>
            <xsl:for-each select="寄附金控除_16"><ABD00070><xsl:value-of select="." /></ABD00070></xsl:for-each>
            <xsl:for-each select="寡婦寡夫控除_18"><ABD00080><xsl:value-of select="." /></ABD00080></xsl:for-each>
            <xsl:for-each select="勤労学生障害者控除_19_20"><ABD00090><xsl:value-of select="." /></ABD00090></xsl:for-each>
            <xsl:for-each select="配偶者控除_21"><ABD00100><xsl:value-of select="." /></ABD00100></xsl:for-each>
            <xsl:for-each select="配偶者特別控除_22"><ABD00110><xsl:value-of select="." /></ABD00110></xsl:for-each>
            <xsl:for-each select="扶養控除_23"><ABD00120><xsl:value-of select="." /></ABD00120></xsl:for-each>
            <xsl:for-each select="基礎控除_24"><ABD00130><xsl:value-of select="." /></ABD00130></xsl:for-each>
            <xsl:for-each select="合計_25"><ABD00140><xsl:value-of select="." /></ABD00140></xsl:for-each>
          </ABD00000>
        </xsl:for-each>
        <xsl:for-each select="税金の計算[課税対象所得金額_26 or 上の26に対する租税_27 or 配当控除_28 or 住宅借入金等特別控除_30 or 政党等寄附金特別控除_31 or 差引所得税額_36 or 再差引所得税額 or 復興特別所得税額 or 所得税及び復興特別所得税の額 or 源泉徴収税額_39 or 申告納税額_40 or 予定納税額_41 or 第3期分の税額_納める税金_42 or 第3期分の税額_還付される税金_43]">
          <ABE00000>
            <xsl:for-each select="課税対象所得金額_26"><ABE00010><xsl:value-of select="." /></ABE00010></xsl:for-each>
            <xsl:for-each select="上の26に対する租税_27"><ABE00020><xsl:value-of select="." /></ABE00020></xsl:for-each>
            <xsl:for-each select="配当控除_28"><ABE00030><xsl:value-of select="." /></ABE00030></xsl:for-each>
            <xsl:for-each select="住宅借入金等特別控除_30"><ABE00040><xsl:value-of select="." /></ABE00040></xsl:for-each>
            <xsl:for-each select="政党等寄附金特別控除_31"><ABE00050><xsl:value-of select="." /></ABE00050></xsl:for-each>
            <xsl:for-each select="差引所得税額_36"><ABE00060><xsl:value-of select="." /></ABE00060></xsl:for-each>
            <xsl:for-each select="再差引所得税額"><ABE00070><xsl:value-of select="." /></ABE00070></xsl:for-each>
            <xsl:for-each select="復興特別所得税額"><ABE00080><xsl:value-of select="." /></ABE00080></xsl:for-each>
            <xsl:for-each select="所得税及び復興特別所得税の額"><ABE00090><xsl:value-of select="." /></ABE00090></xsl:for-each>
            <xsl:for-each select="源泉徴収税額_39"><ABE00100><xsl:value-of select="." /></ABE00100></xsl:for-each>
            <xsl:for-each select="申告納税額_40"><ABE00110><xsl:value-of select="." /></ABE00110></xsl:for-each>
            <xsl:for-each select="予定納税額_41"><ABE00120><xsl:value-of select="." /></ABE00120></xsl:for-each>
            <xsl:for-each select="第3期分の税額_納める税金_42"><ABE00130><xsl:value-of select="." /></ABE00130></xsl:for-each>
            <xsl:for-each select="第3期分の税額_還付される税金_43"><ABE00140><xsl:value-of select="." /></ABE00140></xsl:for-each>
          </ABE00000>
        </xsl:for-each>
        <xsl:for-each select="その他[専従者給与合計額_45 or 青色申告特別控除額_46]">
          <ABF00000>
            <xsl:for-each select="専従者給与合計額_45"><ABF00010><xsl:value-of select="." /></ABF00010></xsl:for-each>
            <xsl:for-each select="青色申告特別控除額_46"><ABF00020><xsl:value-of select="." /></ABF00020></xsl:for-each>
          </ABF00000>
        </xsl:for-each>
      </KOA020-1>
    </KOA020>
  </xsl:template>

  <!-- 申告書等送信票（兼送付書） -->
  <xsl:template match="EtaxSoshinhyo">
    <TEA060 VR="1.5" id="TEA060">
      <xsl:if test="一面/*[not(*) and number(.) &gt; 0]">
        <TEB00000>
          <xsl:for-each select="一面/*[not(*) and number(.) &gt; 0]">
            <TEB00010 shorui="{local-name()}"><xsl:value-of select="." /></TEB00010>
          </xsl:for-each>
        </TEB00000>
      </xsl:if>
      <xsl:if test="*/その他の書類/送信票_その他の書類[書類名]">
        <TEC00000>
          <xsl:for-each select="*/その他の書類/送信票_その他の書類[書類名]">
            <TEC00010>
              <xsl:for-each select="関係項目等"><TEC00020><xsl:value-of select="." /></TEC00020></xsl:for-each>
              <TEC00030><xsl:value-of select="書類名" /></TEC00030>
            </TEC00010>
          </xsl:for-each>
        </TEC00000>
      </xsl:if>
      <xsl:for-each select="一面/特記事項"><TED00000><xsl:value-of select="." /></TED00000></xsl:for-each>
    </TEA060>
  </xsl:template>
</xsl:stylesheet>
