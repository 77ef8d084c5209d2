/*
 * Lets callers read and replace an item's comment text.
 */
using System;
using static GAME;

namespace QuestEditor
{
	public interface IManagedComment
	{
		void SetComments(String comments);
		String GetComments();
	}
}
