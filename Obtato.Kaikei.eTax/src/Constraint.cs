using System;
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 制約の基底クラスを表します。
	/// </summary>
	public abstract class Constraint
		: IConstraint
	{
		/// <summary>
		/// 派生クラスでオーバーライドされた場合、指定された文字列が制約を満たしているかどうかを判定します。
		/// </summary>
		/// <param name="value">
		/// 検査対象の文字列。
		/// </param>
		/// <returns>
		/// true：制約を満たしている／false：制約を満たしていない。
		/// </returns>
		protected abstract bool IsValid(string value);

		/// <summary>
		/// 制約の判定に用いる文字列のソースを取得します。
		/// </summary>
		/// <value>
		/// 文字列のソース。
		/// </value>
		protected IEnumerable<string> Source { get; private set; }

		/// <summary>
		/// 制約の検査が有効であるかどうかを取得します。
		/// </summary>
		/// <value>
		/// 制約の検査が有効であるかどうか。
		/// </value>
		private bool IsActive
		{
			// No facet values means the check is reported as Unknown instead of being run.
			get { return Source.Any(); }
		}


		/// <summary>
		/// 制約の新しいインスタンスを生成します。
		/// </summary>
		/// <param name="source">
		/// 制約の判定に用いる文字列のソース。
		/// </param>
		protected Constraint(IEnumerable<string> source)
		{
			// Null facet values are dropped, so a facet without a value counts as absent.
			this.Source = source.Where(s => s != null);
		}

		
		/// <summary>
		/// 文字列を検査します。
		/// </summary>
		/// <param name="value">
		/// 検査対象の文字列。
		/// </param>
		/// <returns>
		/// 検査の結果。
		/// </returns>
		public ConstraintResult Validate(string value)
		{
			// nullなら空とみなして検査する
			if (value == null)
			{
				// Null input is checked as an empty string, so a length minimum above zero reports
				// NG for it.
				value = string.Empty;
			}
			try
			{
				// ソースが空でなければ検査する
				if (this.IsActive)
				{
					// IsValid is called only when at least one source value exists, so subclasses
					// may use First, Min or Max without an empty check.
					return (this.IsValid(value)) ? (ConstraintResult.Valid) : (ConstraintResult.Failed);
				}
				else
				{
					return ConstraintResult.Unknown;
				}

			}
			catch (FormatException)
			{
				// 文字列を数値に変換した時に例外が生じるケースを丸める
				return ConstraintResult.Unknown;
			}
			catch (OverflowException)
			{
				// 文字列を数値に変換した時に例外が生じるケースを丸める
				return ConstraintResult.Unknown;
			}
		}


		/// <summary>
		/// この文字列の値を文字列として返します。
		/// </summary>
		/// <returns>
		/// 文字列。
		/// </returns>
		public override string ToString()
		{
			try
			{
				// Aggregate throws on an empty sequence; the catch returns an empty string for
				// that case.
				return Source.Aggregate((a, b) => (a + "," + b));
			}
			catch
			{
				return string.Empty;
			}
		}

	}
}
