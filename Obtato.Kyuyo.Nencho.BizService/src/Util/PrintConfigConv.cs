/*
 * Rewrites a form-settings XML file in place. Execute loads the file into _xdoc, runs the virtual
 * Convert, and saves the result back over the same path. Subclasses override Convert to apply
 * changes using the helpers here. The helpers find form elements by their name attribute and act
 * on format elements by their format-name attribute: switching the selected format, copying a
 * format under a new name, or removing one. All matching is an exact string comparison.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;


namespace Obtato.Kyuyo.Nencho.BizService.Util
{
	/// <summary>
	/// 年調表設定ファイル変換クラス
	/// </summary>
	/// <remarks>
	/// 年調表設定ファイルはプログラムバージョンアップに伴いフォーマットが更新される可能性がある
	/// サポートセンターで作成した設定ファイルを各お客様が使用できるように変換するためのクラス
	/// ファイル変換用の時のみの利用を想定している（変換クラスを利用したトランザクション処理は想定しない）
	/// </remarks>
	public class PrintConfigConv
	{
		/// <summary>
		/// Every lookup below reads these fields at call time, so changing one changes which XML
		/// names are matched.
		/// </summary>
		public string SelectingShoshiki = "選択書式";
		public string ShoshikiAttribute = "書式";
		public string ShoshikiNameAttribute = "書式名";

		public string ChohyoAttribute = "帳票";
		public string ChohyoNameAttribute = "帳票名";

		public XDocument _xdoc;

		/// <summary>
		/// 対象の帳票に対して、選択書式を変更する
		/// </summary>
		/// <param name="chohyoElement">帳票Element</param>
		/// <param name="srcShoshikiNameList">変換前の書式名リスト</param>
		/// <param name="targetShoshikiName">変換後の書式名</param>
		/// <returns>bool</returns>
		public bool ChangeSelectingShoshiki(XElement chohyoElement, List<string> srcShoshikiNameList, string targetShoshikiName)
		{
			// Candidates are tried in list order. The first one equal to the element's
			// selected-format attribute is replaced with targetShoshikiName, and the method
			// returns true. For example, list ["A","B"] with attribute "B" sets the attribute to
			// the target. An empty list or a missing attribute returns false.
			foreach (string itemSrcShoshikiName in srcShoshikiNameList)
			{
				XAttribute itemShoshikiName = chohyoElement.Attribute(SelectingShoshiki);
				if (itemShoshikiName != null && (string)itemShoshikiName == itemSrcShoshikiName)
				{
					chohyoElement.SetAttributeValue(SelectingShoshiki, targetShoshikiName);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 対象の帳票に対して、書式設定をクローンする
		/// </summary>
		/// <param name="shoshikiNode">書式Element</param>
		/// <param name="srcShoshikiName">変換前の書式名</param>
		/// <param name="targetShoshikiName">変換後の書式名</param>
		/// <returns>bool</returns>
		/// <remarks>
		/// 変換前・変換後の書式名が同じ場合はtrueだけ返し、何もしない
		/// </remarks>
		public bool CopyShoshikiSetting(IEnumerable<XElement> shoshikiNode, string srcShoshikiName, string targetShoshikiName)
		{
			foreach (XElement itemShoshki in shoshikiNode)
			{
				XAttribute shoshikiName = itemShoshki.Attribute(ShoshikiNameAttribute);
				if (shoshikiName != null && (string)shoshikiName == srcShoshikiName)
				{
					if (srcShoshikiName == targetShoshikiName) return true;

					// XElement's copy constructor clones the whole subtree, and the copy is added
					// at the end of the same parent. Returning right after Add stops the
					// enumeration once the tree has changed.
					XElement newItemShoshiki = new XElement(itemShoshki);
					newItemShoshiki.SetAttributeValue(ShoshikiNameAttribute, targetShoshikiName);
					itemShoshki.Parent.Add(newItemShoshiki);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 対象の帳票に対して、書式設定をクローンする
		/// </summary>
		/// <param name="shoshikiNode">書式Element</param>
		/// <param name="srcCandidatesShoshikiName">優先順位を元に、複数の変換前「候補」書式名。</param>
		/// <param name="targetShoshikiName">変換後の書式名</param>
		/// <remarks>
		/// 変換前・変換後の書式名が同じ場合は何もしない
		/// </remarks>
		public void CopyShoshikiSetting(IEnumerable<XElement> shoshikiNode, List<string> srcCandidatesShoshikiName, string targetShoshikiName)
		{
			// Stops at the first candidate that exists. For example, ["X","Y"] with only "Y"
			// present copies "Y". If no candidate exists, nothing is added.
			foreach (string itemSrcShoshikiName in srcCandidatesShoshikiName)
			{
				if (CopyShoshikiSetting(shoshikiNode, itemSrcShoshikiName, targetShoshikiName))
				{
					return;
				}
			}
		}

		public void RemoveShoshikiSetting(IEnumerable<XElement> shoshikiNode, string targetShoshikiName)
		{
			foreach (XElement itemShoshiki in shoshikiNode)
			{
				XAttribute shoshikiName = itemShoshiki.Attribute(ShoshikiNameAttribute);
				if (shoshikiName != null && (string)shoshikiName == targetShoshikiName)
				{
					// Only the first matching element is removed, and returning at once keeps the
					// loop from continuing after the tree has changed.
					itemShoshiki.Remove();
					return;
				}
			}
		}

		/// <summary>
		/// 帳票名で対象の帳票かどうか判定
		/// </summary>
		/// <param name="chohyoElement">帳票element</param>
		/// <param name="cmpChohyoName">判定対象帳票名</param>
		/// <returns>bool</returns>
		public bool IsTargetChohyo(XElement chohyoElement, string cmpChohyoName)
		{
			XAttribute chohyoName = chohyoElement.Attribute(ChohyoNameAttribute);
			if (chohyoName == null)
			{
				return false;
			}
			return (string)chohyoName == cmpChohyoName;
		}

		/// <summary>
		/// 帳票要素を取得（複数マッチの場合に配列で返す。サポートセンター提供の設定ファイルにバグがあるとき）
		/// </summary>
		/// <param name="chohyoName">帳票名</param>
		/// <returns>IEnumerable</returns>
		public IEnumerable<XElement> GetChohyoNode(string chohyoName)
		{
			// A deferred query over all descendants named by ChohyoAttribute, run again on each
			// enumeration. More than one element can match.
			return
				_xdoc.Descendants(ChohyoAttribute)
					.Where(chohyo => IsTargetChohyo(chohyo, chohyoName));
		}


		/// <summary>
		/// 帳票別の想定される変更項目
		/// </summary>
		/// <param name="chohyoNode"></param>
		public virtual void Change選択書式(XElement chohyoNode)
		{
		}
		
		public virtual void Convert()
		{

		}

		public void Execute(string configPath)
		{
			// DTD processing is prohibited and no resolver is set, so external entities are not
			// fetched. Whitespace is dropped, so Save writes the file with its own formatting.
			var settings = new XmlReaderSettings
			{
				DtdProcessing = DtdProcessing.Prohibit,
				XmlResolver = null,
				IgnoreWhitespace = true
			};
			using (XmlReader reader = XmlReader.Create(configPath, settings))
			{
				_xdoc = XDocument.Load(reader);
			}
			if (_xdoc == null) return;

			//変換処理
			Convert();

			_xdoc.Save(configPath);
		}

	}
}
