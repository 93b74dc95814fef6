using System;

namespace SolraTro.Action
{
	/// <summary>
	/// Interface for the IUndoRedo actions.
	/// </summary>
	public interface IUndoRedoAction
	{
		/// <summary>
		/// Reverses the effect of the action.
		/// </summary>
		void Undo();
		/// <summary>
		/// Applies the action again after Undo.
		/// </summary>
		void Redo();
	}
}
