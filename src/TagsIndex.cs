/*
 * Holds one tag and index pair; each lookup returns its partner only on an exact match, otherwise
 * null or -1.
 */
using UnityEngine;

public class TagsIndex  {
	
	private string m_tags;
	private int m_index;
	
	
	
	public TagsIndex(string  inTag,int inIndex)
	{
		m_tags = inTag;
		m_index = inIndex;
		
	}
	
	//根据索引找到tag
	public string  Index2Tags(int inIndex)
	{
		if(inIndex == m_index)
		{
			return m_tags;
		}
		
		return null;
	}
	
	public int Tags2Index(string inTags)
	{
		if(inTags == m_tags)
		{
			return m_index;
		}
		
		return -1;
	}
	
}
