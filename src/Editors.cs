/*
 * Wraps native quest trigger conditions so a Windows Forms property grid can show and edit them,
 * with one class for each kind of condition. Each class keeps a raw pointer to its native
 * condition. SetBaseCondition stores that pointer, and GetBaseCondition hands it back as the
 * common TriggerCondition type. Every other member passes the stored pointer to a Module function.
 * Properties read native memory on each get and write it on each set, so nothing is cached on the
 * managed side. The field is null until SetBaseCondition runs, so that call is expected before any
 * other member is used.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace QuestEditor
{
	#region item inherited condition properties

	/// <summary>
	/// Edits a condition that names one item record. The pointer is kept as Condition_UseFixedItem
	/// so the record accessors can take it directly. It is cast to TriggerCondition only for the
	/// shared calls.
	/// </summary>
	public class ConditionProperties_UseFixedItem : ManagedConditionProperties
	{
		/// <summary>
		/// Passes the selection index and owning form to the base class unchanged. No native
		/// condition is attached here, so the wrapper holds a null pointer until SetBaseCondition
		/// supplies one.
		/// </summary>
		public ConditionProperties_UseFixedItem(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The native condition this wrapper edits. It is set and replaced only in
		/// SetBaseCondition, and every other member reads it.
		/// </summary>
		private unsafe GAME.Condition_UseFixedItem * condition;

		/// <summary>
		/// Returns the same address as the typed field, seen as the base type, so callers can
		/// handle every kind of condition alike.
		/// </summary>
		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Frees the condition now held before storing the new one, so the wrapper holds at most
		/// one native condition at a time. The incoming pointer must differ from the held one.
		/// Passing the same address frees it and then keeps the freed address in the field.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_UseFixedItem*)newCondition;
		}
		/// <summary>
		/// Detaches the condition from its parent in the native tree. The field is not cleared
		/// here, so the wrapper still points at the detached condition afterwards.
		/// </summary>
		public override unsafe void RemoveFromParent()
		{
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		/// <summary>
		/// Shifts the condition one place earlier among its siblings. What happens when it is
		/// already first is decided by the native call.
		/// </summary>
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		/// <summary>
		/// Shifts the condition one place later among its siblings. The native call handles the
		/// case where it is already last.
		/// </summary>
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		/// <summary>
		/// Reads the inversion flag from native memory on every call, so the grid reflects whatever
		/// the native side currently holds.
		/// </summary>
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		/// <summary>
		/// Writes the flag straight through. No managed copy exists that could fall out of step
		/// with it.
		/// </summary>
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		/// <summary>
		/// Like the inversion flag, this is fetched fresh from the condition on each call rather
		/// than stored in the wrapper.
		/// </summary>
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// The Editor attribute makes the property grid open AssetChooserCopy for this value
		 /// instead of a plain text box.
		 /// </summary>
		 [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		[Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		public unsafe string ItemDatabaseRecord
		{
			 get
			{
				// Builds a new managed string from the returned pointer on every read. Edits made
				// later on the native side show up on the next read.
				return new string(Module.GAS_item_UseFixedItem_GetItemDatabaseRecord(condition));
			}
			 set
			{
				// The value reaches native code only after Module.ConvertString turns it into the
				// form the setter takes.
				Module.GAS_item_UseFixedItem_SetItemDatabaseRecord(condition, Module.ConvertString(value));
			}
		}

		/// <summary>
		/// Writes this condition's fields to the stream the caller supplies. The stream pointer is
		/// passed through as given, and this method does not open or close it.
		/// </summary>
		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		/// <summary>
		/// Comments go through the same Module.ConvertString step as the other string setters
		/// before being stored on the native condition.
		/// </summary>
		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		/// <summary>
		/// Returns a new managed string built from the native comment pointer each time it is read.
		/// </summary>
		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}

	/// <summary>
	/// Edits a pickup condition that names one item record. Only the record accessors call
	/// functions named for PickupItem. Freeing, tree moves, flags and saving go through the
	/// UseFixedItem entry points, using the base pointer.
	/// </summary>
	public class ConditionProperties_PickupItem : ManagedConditionProperties
	{
		/// <summary>
		/// The base class receives the selection index and parent form. The condition pointer stays
		/// null until SetBaseCondition is called.
		/// </summary>
		public ConditionProperties_PickupItem(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The typed native condition. The pickup record accessors take it without a cast.
		/// </summary>
		private unsafe GAME.Condition_PickupItem * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Releases the condition held now and then adopts the new one, so the same address must
		/// not be passed twice.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_PickupItem*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			// Unlinks the condition from its parent but leaves the field pointing at it.
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			// Moves the condition up one place among its siblings through the shared native call.
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			// Moves the condition down one place among its siblings through the shared native
			// call.
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			// Inversion flag read live from the condition.
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			// Resettable flag read live from the condition.
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// Opens AssetChooserCopy in the grid to pick the item record.
		 /// </summary>
		 [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		[Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		public unsafe string ItemDatabaseRecord
		{
			 get
			{
				// A new string is built from native memory on each get.
				return new string(Module.GAS_item_PickupItem_GetItemDatabaseRecord(condition));
			}
			 set
			{
				// The chosen record is converted by Module.ConvertString and stored on the pickup
				// condition.
				Module.GAS_item_PickupItem_SetItemDatabaseRecord(condition, Module.ConvertString(value));
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// Saving uses the shared entry point with the base pointer, the same as every other
			// class here.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}

	/// <summary>
	/// Edits a condition built around a creature record. It adds a quest flag, a count and text
	/// shown in the quest window. All four properties are read from and written to the native
	/// condition directly.
	/// </summary>
	public class ConditionProperties_KillCreatureHerd : ManagedConditionProperties
	{
		/// <summary>
		/// Only forwards to the base constructor. The condition arrives later through
		/// SetBaseCondition.
		/// </summary>
		public ConditionProperties_KillCreatureHerd(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The typed pointer, which the record, count and text accessors take directly.
		/// </summary>
		private unsafe GAME.Condition_KillCreatureHerd * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Frees the held condition first and then stores the new one. Replacing the condition with
		/// itself would therefore leave a freed pointer in the field.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_KillCreatureHerd*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			// Detaches the condition from its parent. The wrapper keeps the pointer.
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// AssetChooserCopy picks the creature record in the grid.
		 /// </summary>
		 [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		[Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		public unsafe string CreatureDatabaseRecord
		{
			 get
			{
				// Creates a fresh managed string from the native record on each read.
				return new string(Module.GAS_creature_KillCreatureHerd_GetCreatureDatabaseRecord(condition));
			}
			 set
			{
				Module.GAS_creature_KillCreatureHerd_SetCreatureDatabaseRecord(condition, Module.ConvertString(value));
			}
		}
		/// <summary>
		/// Unlike the record, count and text accessors, both halves of this flag take the pointer
		/// cast to the base type. The grid shows a bool as a true/false choice.
		/// </summary>
		public unsafe bool IsQuestCritical
		{
			get
			{
				return Module.GAS_creature_KillCreatureHerd_GetQuest((GAME.TriggerCondition*)condition);
			}
			set
			{
				Module.GAS_creature_KillCreatureHerd_SetQuest((GAME.TriggerCondition*)condition, value);
			}
		}
		/// <summary>
		/// The count is passed straight to native code with no range check here. Zero or a negative
		/// number therefore reaches the condition exactly as typed. For example, entering -1 in the
		/// grid calls the native setter with -1.
		/// </summary>
		public unsafe int Number
		{
			 get
			{
				return Module.GAS_creature_KillCreatureHerd_GetNumber(condition);
			}
			 set
			{
				Module.GAS_creature_KillCreatureHerd_SetNumber(condition, value);
			}
		}
		/// <summary>
		/// Has no Editor attribute, so the grid edits this text as a plain string.
		/// </summary>
		public unsafe string QuestWindowText
		{
			 get
			{
				return new string(Module.GAS_creature_KillCreatureHerd_GetQuestWindowText(condition));
			}
			 set
			{
				// The text goes through Module.ConvertString like every other string setter in
				// these classes.
				Module.GAS_creature_KillCreatureHerd_SetQuestWindowText(condition, Module.ConvertString(value));
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// Saves through the shared entry point. The extra creature fields are not handled
			// separately here.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}

	#endregion inherited condition properties

	#region conversation inherited condition properties

	/// <summary>
	/// Edits a condition that names the character a conversation is started with, plus a quest
	/// flag.
	/// </summary>
	public class ConditionProperties_ConversationStart : ManagedConditionProperties
	{
		/// <summary>
		/// Forwards its arguments to the base class. The native condition is attached later.
		/// </summary>
		public ConditionProperties_ConversationStart(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The typed pointer for the conversation condition. The NPC accessors use it uncast.
		/// </summary>
		private unsafe GAME.Condition_ConversationStart * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Must receive a different condition from the one held, because the current one is freed
		/// before the swap.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_ConversationStart*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			// Detaching leaves the field set, so later calls still reach the same native
			// condition.
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// Shown in the grid as NPC, but read and written as the creature record of the native
		 /// condition.
		 /// </summary>
		 [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		[Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		public unsafe string NPC
		{
			 get
			{
				// Every read builds a new string from the native record.
				return new string(Module.GAS_creature_ConversationStart_GetCreatureDatabaseRecord(condition));
			}
			 set
			{
				Module.GAS_creature_ConversationStart_SetCreatureDatabaseRecord(condition, Module.ConvertString(value));
			}
		}
		/// <summary>
		/// Both accessors cast the pointer to the base type before calling native code.
		/// </summary>
		public unsafe bool IsQuestCritical
		{
			get
			{
				return Module.GAS_creature_ConversationStart_GetQuest((GAME.TriggerCondition*)condition);
			}
			set
			{
				Module.GAS_creature_ConversationStart_SetQuest((GAME.TriggerCondition*)condition, value);
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// Saving goes through the shared entry point with the base pointer.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}

	#endregion conversation inherited condition properties

	#region token inherited condition properties

	/// <summary>
	/// Edits a condition that checks for one named trigger token. Its single property uses its own
	/// token editor instead of the asset chooser.
	/// </summary>
	public class ConditionProperties_OwnsTriggerToken : ManagedConditionProperties
	{
		/// <summary>
		/// Base constructor call only. The pointer is attached afterwards.
		/// </summary>
		public ConditionProperties_OwnsTriggerToken(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// Typed pointer for the owned-token condition, taken directly by the token accessors.
		/// </summary>
		private unsafe GAME.Condition_OwnsTriggerToken * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Frees whatever condition is held and then keeps the new pointer. The wrapper therefore
		/// owns exactly the last one passed in.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_OwnsTriggerToken*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// TriggerTokenEditor, not AssetChooserCopy, opens when this value is edited in the grid.
		 /// </summary>
		 [Editor(typeof(TriggerTokenEditor), typeof(UITypeEditor))]
		[Editor(typeof(TriggerTokenEditor), typeof(UITypeEditor))]
		public unsafe string Token
		{
			 get
			{
				// Builds a new string from the native token on each get.
				return new string(Module.GAS_token_OwnsTriggerToken_GetToken(condition));
			}
			 set
			{
				// The token string is converted with Module.ConvertString before being stored.
				Module.GAS_token_OwnsTriggerToken_SetToken(condition, Module.ConvertString(value));
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}

	/// <summary>
	/// Edits a second kind of token condition. It has the same shape as
	/// ConditionProperties_OwnsTriggerToken but calls GotToken native functions for the token.
	/// </summary>
	public class ConditionProperties_GotToken : ManagedConditionProperties
	{
		/// <summary>
		/// Only hands its arguments to the base class.
		/// </summary>
		public ConditionProperties_GotToken(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// Typed pointer used uncast by the GotToken accessors.
		/// </summary>
		private unsafe GAME.Condition_GotToken * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// The held condition is freed before the new one is stored, so the caller gives up the old
		/// pointer by calling this.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_GotToken*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// Also edited with TriggerTokenEditor.
		 /// </summary>
		 [Editor(typeof(TriggerTokenEditor), typeof(UITypeEditor))]
		[Editor(typeof(TriggerTokenEditor), typeof(UITypeEditor))]
		public unsafe string Token
		{
			 get
			{
				// Reads the token fresh from native memory on each access.
				return new string(Module.GAS_token_GotToken_GetToken(condition));
			}
			 set
			{
				Module.GAS_token_GotToken_SetToken(condition, Module.ConvertString(value));
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// Uses the shared save call with the base pointer.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}
	
	#endregion token inherited condition properties
	
	#region character inherited condition properties
	
	/// <summary>
	/// Edits a condition that names an item a character holds. It exposes one property, edited
	/// through the asset chooser.
	/// </summary>
	public class ConditionProperties_CharacterHasItem : ManagedConditionProperties
	{
		/// <summary>
		/// Forwards to the base constructor. No native state is touched yet.
		/// </summary>
		public ConditionProperties_CharacterHasItem(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// Typed pointer that the item accessors take directly.
		/// </summary>
		private unsafe GAME.Condition_CharacterHasItem * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Releases the previous condition and adopts the new one, so the same address must not be
		/// passed back in.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_CharacterHasItem*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// Shown as Item in the grid and mapped to the native accessors for the item value.
		 /// </summary>
		 [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		[Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		public unsafe string Item
		{
			 get
			{
				// Returns a newly built string on each read.
				return new string(Module.GAS_character_CharacterHasItem_GetItemISR(condition));
			}
			 set
			{
				Module.GAS_character_CharacterHasItem_SetItemISR(condition, Module.ConvertString(value));
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// Saved through the shared entry point.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}
	
	#endregion character inherited condition properties

	#region global inherited condition properties

	/// <summary>
	/// Declares no public property of its own. Everything it does goes through the shared condition
	/// calls, and the grid has nothing specific to this condition to show.
	/// </summary>
	public class ConditionProperties_OnLevelLoad : ManagedConditionProperties
	{
		/// <summary>
		/// Base constructor call only. The condition comes later through SetBaseCondition.
		/// </summary>
		public ConditionProperties_OnLevelLoad(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The typed pointer is never used uncast here. Every member casts it to the base type.
		/// </summary>
		private unsafe GAME.Condition_OnLevelLoad * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Frees the held condition before storing the new one, as in the other classes.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_OnLevelLoad*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// With no fields of its own, saving writes only what the shared native call writes for
			// the base pointer.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}
	
	/// <summary>
	/// Edits a condition that names a quest. It has one string property, picked with the asset
	/// chooser.
	/// </summary>
	public class ConditionProperties_OnQuestComplete : ManagedConditionProperties
	{
		/// <summary>
		/// Forwards to the base class. The pointer stays null until SetBaseCondition is called.
		/// </summary>
		public ConditionProperties_OnQuestComplete(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// Typed pointer that the quest name accessors take directly.
		/// </summary>
		private unsafe GAME.Condition_OnQuestComplete * condition;

		public override unsafe GAME.TriggerCondition * GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		/// <summary>
		/// Freed-then-replaced, like the other classes, so passing the held pointer again leaves a
		/// freed address behind.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition * newCondition)
		{
			Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_OnQuestComplete*)newCondition;
		}
		public override unsafe void RemoveFromParent()
		{
			Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
		}
		protected override unsafe bool GetNot()
		{
			return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetNot(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
		}
		protected override unsafe bool GetResettable()
		{
			return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
		}
		protected override unsafe void SetResettable(bool value)
		{
			Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
		}
		
		 /// <summary>
		 /// Shown as QuestFile in the grid, but read and written through the native quest name
		 /// accessors.
		 /// </summary>
		 [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		[Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
		public unsafe string QuestFile
		{
			 get
			{
				// A new managed string is created from the native name on every read.
				return new string(Module.GAS_global_OnQuestComplete_GetQuestName(condition));
			}
			 set
			{
				Module.GAS_global_OnQuestComplete_SetQuestName(condition, Module.ConvertString(value));
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			// Saving uses the shared entry point with the base pointer.
			Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
		}
	}
	
	#endregion global inherited condition properties

    #region Animation inherited condition properties

    /// <summary>
    /// Edits a condition keyed by a character record and an id tag. The record is picked with the
    /// asset chooser, and the tag is typed as free text.
    /// </summary>
    public class ConditionProperties_MoveCompleted : ManagedConditionProperties
    {
        /// <summary>
        /// Only passes its arguments to the base constructor.
        /// </summary>
        public ConditionProperties_MoveCompleted(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer that the character record and tag accessors take uncast.
        /// </summary>
        private unsafe GAME.Condition_MoveCompleted* condition;

        public override unsafe GAME.TriggerCondition* GetBaseCondition()
        {
            return (GAME.TriggerCondition*)condition;
        }
        /// <summary>
        /// Frees the condition currently held and stores the new one. The two must be different
        /// pointers.
        /// </summary>
        public override unsafe void SetBaseCondition(GAME.TriggerCondition* newCondition)
        {
            Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
            condition = (GAME.Condition_MoveCompleted*)newCondition;
        }
        public override unsafe void RemoveFromParent()
        {
            // Leaves the field set after the native detach.
            Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
        }
        public override unsafe void MoveUpInParent()
        {
            Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
        }
        public override unsafe void MoveDownInParent()
        {
            Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
        }
        protected override unsafe bool GetNot()
        {
            return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
        }
        protected override unsafe void SetNot(bool value)
        {
            Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
        }
        protected override unsafe bool GetResettable()
        {
            return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
        }
        protected override unsafe void SetResettable(bool value)
        {
            Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
        }

        /// <summary>
        /// AssetChooserCopy picks the character record.
        /// </summary>
        [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string CharacterDatabaseRecord
        {
            get
            {
                return new string(Module.GAS_Character_MoveCompleted_GetCharacterDBR(condition));
            }
            set
            {
                Module.GAS_Character_MoveCompleted_SetCharacterDBR(condition, Module.ConvertString(value));
            }
        }
        /// <summary>
        /// Has no Editor attribute, so the grid shows a plain text box for the tag.
        /// </summary>
        public unsafe string IdTag
        {
            get
            {
                return new string(Module.GAS_Character_MoveCompleted_GetIdTag(condition));
            }
            set
            {
                // The tag is converted with Module.ConvertString and stored as given. No format is
                // checked here.
                Module.GAS_Character_MoveCompleted_SetIdTag(condition, Module.ConvertString(value));
            }
        }

        public override unsafe void Serialize(GAME.IOStream* stream)
        {
            // Saved through the shared entry point with the base pointer.
            Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
        }
    }
    /// <summary>
    /// Edits the same pair of fields as ConditionProperties_MoveCompleted, a character record and
    /// an id tag, but through the AnimationCompleted native accessors.
    /// </summary>
    public class ConditionProperties_AnimationCompleted : ManagedConditionProperties
    {
        /// <summary>
        /// Forwards to the base class. The native condition is attached later.
        /// </summary>
        public ConditionProperties_AnimationCompleted(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
        {
        }

        /// <summary>
        /// Typed pointer used directly by the AnimationCompleted accessors.
        /// </summary>
        private unsafe GAME.Condition_AnimationCompleted* condition;

        public override unsafe GAME.TriggerCondition* GetBaseCondition()
        {
            return (GAME.TriggerCondition*)condition;
        }
        /// <summary>
        /// Frees the previously held condition before storing the new one, so this wrapper keeps
        /// ownership of only one.
        /// </summary>
        public override unsafe void SetBaseCondition(GAME.TriggerCondition* newCondition)
        {
            Module.GAS_item_UseFixedItem_FreeMemory((GAME.TriggerCondition*)condition);
            condition = (GAME.Condition_AnimationCompleted*)newCondition;
        }
        public override unsafe void RemoveFromParent()
        {
            Module.GAS_item_UseFixedItem_RemoveFromParent((GAME.TriggerCondition*)condition);
        }
        public override unsafe void MoveUpInParent()
        {
            Module.GAS_item_UseFixedItem_MoveUpInParent((GAME.TriggerCondition*)condition);
        }
        public override unsafe void MoveDownInParent()
        {
            Module.GAS_item_UseFixedItem_MoveDownInParent((GAME.TriggerCondition*)condition);
        }
        protected override unsafe bool GetNot()
        {
            return Module.GAS_item_UseFixedItem_GetConditionNot((GAME.TriggerCondition*)condition);
        }
        protected override unsafe void SetNot(bool value)
        {
            Module.GAS_item_UseFixedItem_SetConditionNot((GAME.TriggerCondition*)condition, value);
        }
        protected override unsafe bool GetResettable()
        {
            return Module.GAS_item_UseFixedItem_GetConditionResettable((GAME.TriggerCondition*)condition);
        }
        protected override unsafe void SetResettable(bool value)
        {
            Module.GAS_item_UseFixedItem_SetConditionResettable((GAME.TriggerCondition*)condition, value);
        }

        /// <summary>
        /// Opens AssetChooserCopy in the grid to choose the character record.
        /// </summary>
        [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        [Editor(typeof(AssetChooserCopy), typeof(UITypeEditor))]
        public unsafe string CharacterDatabaseRecord
        {
            get
            {
                return new string(Module.GAS_Character_AnimationCompleted_GetCharacterDBR(condition));
            }
            set
            {
                Module.GAS_Character_AnimationCompleted_SetCharacterDBR(condition, Module.ConvertString(value));
            }
        }
        /// <summary>
        /// Edited as plain text because it has no Editor attribute. A new string is built from
        /// native memory on each read.
        /// </summary>
        public unsafe string IdTag
        {
            get
            {
                return new string(Module.GAS_Character_AnimationCompleted_GetIdTag(condition));
            }
            set
            {
                Module.GAS_Character_AnimationCompleted_SetIdTag(condition, Module.ConvertString(value));
            }
        }

        public override unsafe void Serialize(GAME.IOStream* stream)
        {
            // Writes the condition's fields using the shared save call with the base pointer.
            Module.GAS_item_UseFixedItem_SaveAssetFields((GAME.TriggerCondition*)condition, stream);
        }

        public override unsafe void SetComments(string comments)
        {
            Module.GAS_item_SetComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
        }

        public override unsafe string GetComments()
        {
            return new string(Module.GAS_item_GetComments((GAME.TriggerCondition*)condition));
        }
    }
    #endregion
}
