/*
 * Exposes label filter conditions and their attached items through static read, write and remove
 * calls. Each call forwards to the matching Internal method and rethrows any exception as a
 * SystemException that keeps the original as InnerException. Reads, writes and removals each use
 * their own message, so the message tells which kind of operation failed while InnerException
 * holds the cause.
 */
using System;
using Obtato.Kyuyo.DataContract;

public static partial class LabelFilterContainerAdapter
{
	public static LabelFilterContainerData GetLabelFilterContainerData()
	{
		try{
			return GetLabelFilterContainerDataInternal();
		}catch(Exception e){
	        throw new SystemException("DBの読み込みに失敗", e);
		}
	}
	public static LabelFilterContainerData.FilteringConditionData GetFilteringConditionData( int lConditionId )
	{
		try{
			return GetFilteringConditionDataInternal( lConditionId );
		}catch(Exception e){
	        throw new SystemException("DBの読み込みに失敗", e);
		}
	}
	public static LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData GetFilteringConditionItemData( int lItemId )
	{
		try{
			return GetFilteringConditionItemDataInternal( lItemId );
		}catch(Exception e){
	        throw new SystemException("DBの読み込みに失敗", e);
		}
	}
	/// <summary>
	/// The condition is passed by ref, so anything SetFilteringConditionDataInternal assigns to it
	/// stays visible to the caller after return, even when an exception is wrapped afterwards.
	/// </summary>
	public static void SetFilteringConditionData(ref LabelFilterContainerData.FilteringConditionData refCondition)
	{
		try{
			SetFilteringConditionDataInternal( ref refCondition );
		}catch(Exception e){
	        throw new SystemException("DBの書き込みに失敗", e);
		}
	}
	public static void SetFilteringConditionItemData(ref LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData refItem)
	{
		try{
			SetFilteringConditionItemDataInternal( ref refItem );
		}catch(Exception e){
	        throw new SystemException("DBの書き込みに失敗", e);
		}
	}
	public static void RemoveFilteringConditionData( int lConditionId )
	{
		try{
			RemoveFilteringConditionDataInternal( lConditionId );
		}catch(Exception e){
	        throw new SystemException("DBレコードの削除に失敗", e);
		}
	}
	public static void RemoveFilteringConditionItemData( int lItemId )
	{
		try{
			RemoveFilteringConditionItemDataInternal( lItemId );
		}catch(Exception e){
	        throw new SystemException("DBレコードの削除に失敗", e);
		}
	}
}
