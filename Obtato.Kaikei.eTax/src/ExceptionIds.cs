namespace Obtato.Kaikei.eTax
{
	///<summary>識別子のリスト。</summary>
	public enum ExceptionIds
	{
		/// <summary>値が enumeration Facet に指定された値のいずれとも一致しないため失敗する検証エラー。</summary> 
		Sch_EnumerationConstraintFailed,
		/// <summary>fixed 属性が要素または属性宣言上に存在する場合、要素または属性の値は固定値の指定と一致しなければならない。</summary> 
		Sch_FixedAttributeValue,
		/// <summary>値の小数点以下の桁数が fractionDigits Facet の値を超えるため失敗する検証エラー。</summary> 
		Sch_FractionDigitsConstraintFailed,
		/// <summary>子要素が要素宣言の内容モデルを満たしていない要素。</summary> 
		Sch_IncompleteContent,
		/// <summary>子要素が複雑型の内容モデルを満たしていない要素。</summary> 
		Sch_IncompleteContentComplex,
		/// <summary>子要素が不足している要素。<code>expecting</code> に示された子要素が必要。</summary> 
		Sch_IncompleteContentExpecting,
		/// <summary>複雑型の子要素が不足している要素。<code>expecting</code> に示された子要素が必要。</summary> 
		Sch_IncompleteContentExpectingComplex,
		/// <summary>要素宣言の内容モデルと一致しない子要素を持つ要素。</summary> 
		Sch_InvalidElementContent,
		/// <summary>複雑型の内容モデルと一致しない子要素を持つ要素。</summary> 
		Sch_InvalidElementContentComplex,
		/// <summary>無効な子要素を持つ要素。<code>expecting</code> に示された要素のいずれかが必要。</summary> 
		Sch_InvalidElementContentExpecting,
		/// <summary>複雑型の無効な子要素を持つ要素。<code>expecting</code> に示された要素のいずれかが必要。</summary> 
		Sch_InvalidElementContentExpectingComplex,
		/// <summary>値の長さが length Facet と一致しないため失敗する検証エラー。</summary> 
		Sch_LengthConstraintFailed,
		/// <summary>値が maxExclusive Facet の制約を満たさないため失敗する検証エラー。</summary> 
		Sch_MaxExclusiveConstraintFailed,
		/// <summary>値が maxInclusive Facet の制約を満たさないため失敗する検証エラー。</summary> 
		Sch_MaxInclusiveConstraintFailed,
		/// <summary>値の長さが maxLength Facet を超えるため失敗する検証エラー。</summary> 
		Sch_MaxLengthConstraintFailed,
		/// <summary>値が minExclusive Facet の制約を満たさないため失敗する検証エラー。</summary> 
		Sch_MinExclusiveConstraintFailed,
		/// <summary>値が minInclusive Facet の制約を満たさないため失敗する検証エラー。</summary> 
		Sch_MinInclusiveConstraintFailed,
		/// <summary>値の長さが minLength Facet に満たないため失敗する検証エラー。</summary> 
		Sch_MinLengthConstraintFailed,
		/// <summary>値が pattern Facet の形式と一致しないため失敗する検証エラー。</summary> 
		Sch_PatternConstraintFailed,
		/// <summary>値の桁数が totalDigits Facet の値を超えるため失敗する検証エラー。</summary> 
		Sch_TotalDigitsConstraintFailed,
		/// <summary>値の書式が型として正しくない。</summary> 
		XmlConvert_BadFormat,
		/// <summary>値が型の範囲を超えている。</summary> 
		XmlConvert_Overflow,
		/// <summary>負の値を許可しない。</summary> 
		XmlDisallowNegativeValues,
		/// <summary>An attribute the schema does not declare.</summary>
		XmlSchema_UndeclaredAttribute,
		/// <summary>A required attribute is missing.</summary>
		XmlSchema_RequiredAttributeMissing,
		/// <summary>A required element is missing.</summary>
		XmlSchema_RequiredElementMissing,
		/// <summary>An attribute that may not be left out.</summary>
		XmlSchema_NotOptionalAttribute,
		/// <summary>An element inside simple content.</summary>
		XmlSchema_InvalidElementInSimpleContent,
		/// <summary>An element the content does not allow.</summary>
		XmlSchema_InvalidElementInContent,
		/// <summary>An element outside the content model.</summary>
		XmlSchema_UnexpectedElementInContentModel,
	}
}
