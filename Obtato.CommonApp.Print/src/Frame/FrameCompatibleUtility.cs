/*
 * Extension helpers for IFrameCompatible objects. They name model and view-model pairs after the
 * wrapped frame, classify that frame into a numeric type code, and find the root frame and the
 * frame in that tree with a matching FrameID. Names take the form type_id_Model or
 * type_id_ViewModel, where type is the code cast to FrameTypes.
 */
namespace Obtato.CommonApp.Print.Frame
{
	internal static class FrameCompatibleUtility
	{
		#region ExtentionMethods

		/// <summary>
		/// モデルクラスの名前を作成する
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		internal static string CreateModelName( this IFrameCompatible parts )
		{
			if( parts == null ) return null;

			FrameTypes type =
				(FrameTypes)parts.GetFpkitFrameType();
			
			int id = parts.FrameID;
			
			// A FrameID of 0 is replaced by the frame's hash code, so unnumbered frames still get
			// a name; e.g. type code 6 with ID 15 gives the FrameTypes name of 6 followed by
			// _15_Model.
			if( id == 0 )
			{
				id = parts.Frame.GetHashCode();
			}

			return type.ToString() + "_" + id.ToString() + "_Model";
		}

		/// <summary>
		/// ModelViewクラスの名前を作成する
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		internal static string CreateViewModelName( this IFrameCompatible parts )
		{
			if( parts == null ) return null;

			FrameTypes type = 
				(FrameTypes)parts.GetFpkitFrameType();

			int id = parts.FrameID;

			if( id == 0 )
			{
				id = parts.Frame.GetHashCode();
			}

			return type.ToString() + "_" + id.ToString() + "_ViewModel";
		}

		/// <summary>
		/// IFrameCompatible に登録されているフレームの最上位のフレームから
		/// FrameID の一致するフレームを取得する
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		internal static Frame GetFpkitFrame( this IFrameCompatible parts )
		{
			if( parts == null ) return null;

			// 設定されているフレームの最上位に在るフレームを取得する
			Frame top = parts.GetRootFrame();

			if( top == null ) return null;

			// IDの一致するフレームを取得する
			return top.SearchFrameByID( parts.FrameID );
		}

		/// <summary>
		/// フレームの種類を取得する 0 は該当なし
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		internal static int GetFpkitFrameType( this IFrameCompatible parts )
		{
			if( parts == null ) return 0;
			Frame frame = parts.Frame;

			if( frame == null ) return 0;
			// Tests run in this order and the first match wins, so a frame passing more than one
			// test gets the lower code; 0 means no frame or no match.
			if( LayoutingFrame.IsLayoutingSimpleFrame( frame ) )
				return 1;

			if( SwitchFrame.IsSwitchFrame( frame ) )
				return 2;
			if( SelectFrame.IsSelectFrame( frame ) )
				return 3;
			if( RepeatFrame.IsRepeatFrame( frame ) )
				return 4;
			if( HorizontalRepeatFrame.IsHorizontalRepeatFrame( frame ) )
				return 5;
			if( BoxFrame.IsBoxFrame( frame ) )
				return 6;
			if( LineFrame.IsLineFrame( frame ) )
				return 7;
			if( StaticTextFrame.IsStaticTextFrame( frame ) )
				return 8;
			if( DynamicTextFrame.IsDynamicTextFrame( frame ) )
				return 9;
			if( FreePaintFrame.IsFreePaintFrame( frame ) )
				return 10;
			if( BitmapFrame.IsBitmapFrame( frame ) )
				return 11;
			if( Form.IsFormFrame( frame ) )
				return 12;
			if( FormPage.IsFormPageFrame( frame ) )
				return 13;
			if( PageBlock.IsPageBlockFrame( frame ) )
				return 14;

			return 0;
		}

		/// <summary>
		/// 最上位のフレームを取得する
		/// </summary>
		/// <param name="parts"></param>
		/// <returns></returns>
		internal static Frame GetRootFrame( this IFrameCompatible parts )
		{
			if( parts == null ) return null;

			Frame frame = parts.Frame;
			// Follows Parent links until one returns null.
			while( frame.Parent() != null )
			{
				frame = frame.Parent();
			}
			return frame;
		}

		#endregion
	}
}
