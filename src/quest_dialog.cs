/*
 * Lets a property editor view and change native quest trigger actions and conditions through
 * managed wrapper classes. Each class holds one typed pointer to a native object. Every property,
 * move, remove, serialize and comment call passes that pointer to a static function on Module,
 * cast to the base trigger type when the function is shared by all kinds. SetBaseAction or
 * SetBaseCondition installs the pointer, and until then every call receives a null pointer.
 * Conditions share an abstract base that routes the Not and Resettable flags through per-class
 * overrides and builds wrappers through Module.QueryConditionProperties.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using static GAME;

namespace QuestEditor 
{
	#region Actions

	/// <summary>
	/// Wraps a native dialog-tab update action. Its own setting is a single pak path, alongside the
	/// delay and comments that every action wrapper here exposes.
	/// </summary>
	public class ActionProperties_UpdateDialogTab : ManagedActionProperties
	{
		/// <summary>
		/// The base class only records the selection index and parent form. No native action is
		/// attached yet; that happens later through SetBaseAction.
		/// </summary>
		public ActionProperties_UpdateDialogTab(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Typed pointer to the wrapped native action. It is null until SetBaseAction runs, and
        /// every member below passes it straight to Module without a null check.
        /// </summary>
        unsafe Action_UpdateDialogTab* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            // Reinterprets the same address as the base action type, so generic trigger code can
            // work with it without knowing the concrete kind.
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            // The owner reset must run on the old pointer before the field is overwritten. If the
            // two steps were swapped, the newly assigned action would be reset instead. On the
            // first call the field is still null, and that null is what the reset receives.
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_UpdateDialogTab*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			// Detaches the action from its native parent. The field is not cleared here, so this
			// wrapper keeps pointing at the removed action.
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		/// <summary>
		/// Tells the property grid to edit this string with the AssetChooserCopy UI type editor
		/// instead of a plain text box.
		/// </summary>
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string		DialogPak
		{
			get
			{ 
				// Copies the native null-terminated byte string into a new managed string. Edits
				// to the returned value do not reach the action until they are assigned back
				// through the setter.
				return new string(Module.GetDialogUpdatePak(action));
			}
			set
			{
				// The managed value is converted by Module.ConvertString before the native setter
				// stores it.
				Module.SetDialogUpdatePak(action, Module.ConvertString(value));
			}
		}

		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			// Serialization is delegated to the shared base-action serializer, so the action's
			// fields are written through the generic TriggerAction path.
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			// Comments are stored on the base action through the trigger-wide comment setter
			// rather than an action-specific one.
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		/// <summary>
		/// Delay is a float kept on the base action, so every action wrapper reads and writes it
		/// through the same pair of Module calls.
		/// </summary>
		public unsafe float DelayTime
		{ 
			get
			{ 
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{ 
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		} 
	}
	/// <summary>
	/// Wraps a native journal-entry update action. It exposes a sound flag, a region number, three
	/// text tags and a completion flag.
	/// </summary>
	public class ActionProperties_UpdateJournalEntry : ManagedActionProperties
	{
		public ActionProperties_UpdateJournalEntry(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction assigns it. All journal getters and setters take this typed
        /// pointer directly, without casting it to the base type.
        /// </summary>
        unsafe Action_UpdateJournalEntry* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            // Clears the owner link on the action being replaced before the new one is taken, for
            // the same ordering reason as the other wrappers.
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_UpdateJournalEntry*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		/// <summary>
		/// The U1 marshalling attributes on the accessors mark this bool as a one-byte value.
		/// </summary>
		public unsafe bool DoSound
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module.GetJournalEntryUpdateSoundFlag(action);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module.SetJournalEntryUpdateSoundFlag(action, value);
			}
		}
		public unsafe int RegionNumber
		{
			get
			{
				// The region number is passed through unchanged. No range is checked on this side,
				// so negative or large values reach the native action as given.
				return Module.GetJournalEntryUpdateRegionNumber(action);
			}
			set
			{
				Module.SetJournalEntryUpdateRegionNumber(action, value);
			}
		}
		public unsafe string LocationTag
		{
			get
			{
				// Each tag getter builds a fresh managed string from the native bytes on every
				// read.
				return new string(Module.GetJournalEntryUpdateLocationTag(action));
			}
			set
			{
				Module.SetJournalEntryUpdateLocationTag(action, Module.ConvertString(value));
			}
		}
		public unsafe string TitleTag
		{
			get
			{
				return new string(Module.GetJournalEntryUpdateTitleTag(action));
			}
			set
			{
				Module.SetJournalEntryUpdateTitleTag(action, Module.ConvertString(value));
			}
		}
		public unsafe string FullTextTag
		{
			get
			{
				return new string(Module.GetJournalEntryUpdateFullTextTag(action));
			}
			set
			{
				Module.SetJournalEntryUpdateFullTextTag(action, Module.ConvertString(value));
			}
		}
		/// <summary>
		/// Completion flag, handled the same way as DoSound but written out with explicit branches.
		/// </summary>
		public unsafe bool DoComplete
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool bRet; 
				// A false native result becomes false and anything else becomes true, so the
				// getter returns the flag unchanged.
				if( !Module.GetJournalEntryUpdateCompleteFlag(action) ) 
					bRet = false; 
				else bRet = true;
				return bRet;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Passes true or false literally according to value, which stores the same flag
				// that was given.
				if( value )
					Module.SetJournalEntryUpdateCompleteFlag(action, true);
				else
					Module.SetJournalEntryUpdateCompleteFlag(action, false);
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{ 
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{ 
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		} 
	}
	/// <summary>
	/// Wraps a native action that names a quest file to complete. The file is picked through the
	/// asset chooser editor.
	/// </summary>
	public class ActionProperties_CompleteQuestNow : ManagedActionProperties
	{
		public ActionProperties_CompleteQuestNow(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction runs. Like the other wrappers, no member guards against that
        /// state.
        /// </summary>
        unsafe Action_CompleteQuestNow* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_CompleteQuestNow*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string QuestFile
		{
			get
			{
				// Reads the stored quest file path as a managed string, copying the native bytes
				// each time.
				return new string(Module.GetQuestCompleteNowFile(action));
			}
			set
			{
				Module.SetQuestCompleteNowFile(action, Module.ConvertString(value));
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{ 
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{ 
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		} 
	}
	/// <summary>
	/// Wraps a native action whose only setting of its own is an integer tutorial event index.
	/// </summary>
	public class ActionProperties_SendTutorialEvent : ManagedActionProperties
	{
		public ActionProperties_SendTutorialEvent(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction assigns the native tutorial-event action.
        /// </summary>
        unsafe Action_SendTutorialEvent* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_SendTutorialEvent*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		/// <summary>
		/// The index goes straight to the native setter. Nothing here bounds it, so any int,
		/// including negatives, is stored as given.
		/// </summary>
		public unsafe int Index
		{
			get
			{
				return Module.GetTutorialEventIndex(action);
			}
			set
			{
				Module.SetTutorialEventIndex(action, value);
			}
		}
		
		#endregion
		
		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		} 
	}
	/// <summary>
	/// Wraps a native screen-shake action with integer duration and amplitude settings.
	/// </summary>
	public class ActionProperties_ScreenShake : ManagedActionProperties
	{
		public ActionProperties_ScreenShake(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction runs. Every shake property reads and writes through this typed
        /// pointer.
        /// </summary>
        unsafe Action_ScreenShake* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_ScreenShake*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		/// <summary>
		/// Duration and amplitude are stored as given. There is no clamping or validation on this
		/// side.
		/// </summary>
		public unsafe int Duration
		{
			get
			{
				return Module.GetScreenShakeDuration(action);
			}
			set
			{
				Module.SetScreenShakeDuration(action, value);
			}
		}
		public unsafe int Amplitude
		{
			get
			{
				return Module.GetScreenShakeAmplitude(action);
			}
			set
			{
				Module.SetScreenShakeAmplitude(action, value);
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{ 
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		}
	}
	/// <summary>
	/// Wraps a native counter-update action. It exposes a counter name, an integer operand and a
	/// mode shown as "+", "-" or "=".
	/// </summary>
	public class ActionProperties_CounterUpdate : ManagedActionProperties
	{
		public ActionProperties_CounterUpdate(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction assigns the native counter action.
        /// </summary>
        unsafe Action_CounterUpdate* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_CounterUpdate*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		public unsafe string Name
		{
			get
			{
				return new string(Module.GetCounterUpdateName(action));
			}
			set
			{
				Module.SetCounterUpdateName(action, Module.ConvertString(value));
			}
		}

		/// <summary>
		/// Edited through SetIncDecEditor. The property exposes the native integer mode as a
		/// one-character string.
		/// </summary>
		[EditorAttribute(typeof(SetIncDecEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string Mode
		{
			get
			{
				// Native mode 0 reads as "+" and 1 reads as "-". Every other value, including 2 or
				// an unexpected value such as 7, falls through to "=".
				int mode = Module.GetCounterUpdateMode(action);
				switch( mode )
				{
					case 0: return "+";
					case 1: return "-";
				} 
				return "=";
			}
			set
			{
				// Any string other than exactly "+" or "-" stores 2. For example, "=" stores 2,
				// and so does "x". Reading a native mode of 7 gives "=", and writing that back
				// stores 2. A null value throws a NullReferenceException on CompareTo.
				int val = 2; // = default
				// The two checks are independent ifs. At most one can match, because a value
				// cannot equal both "+" and "-".
				if( value.CompareTo("+")==0 )
					val = 0;
				if( value.CompareTo("-")==0 )
					val = 1;

				Module.SetCounterUpdateMode(action, val);
			}
		}

		/// <summary>
		/// The counter operand is an int passed through unchanged. How it combines with Mode is
		/// decided on the native side.
		/// </summary>
		public unsafe int Value
		{ 
			get
			{
				return Module.GetCounterUpdateValue(action);
			}
			set
			{ 
				Module.SetCounterUpdateValue(action, value);
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			}
		}
	}
	/// <summary>
	/// Wraps a native monster-skills action. It holds a skill reference and whether that skill is
	/// switched on or off.
	/// </summary>
	public class ActionProperties_MonsterSkills : ManagedActionProperties
	{
		public ActionProperties_MonsterSkills(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction assigns the native monster-skills action.
        /// </summary>
        unsafe Action_MonsterSkills* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_MonsterSkills*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		/// <summary>
		/// Despite the property name, this value is the skill reference, chosen through the asset
		/// chooser editor.
		/// </summary>
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string Name
		{
			get
			{
				return new string(Module.GetMonSkillsSkill(action));
			}
			set
			{
				Module.SetMonSkillsSkill(action, Module.ConvertString(value));
			}
		}

		[EditorAttribute(typeof(OnOffEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string Mode
		{
			get
			{
				// Any nonzero native result reads as "On", and only zero reads as "Off".
				if( Module.IsMonSkillsTurningSkillOn(action) != 0 ) 
					return "On";
				return "Off";
			}
			set
			{
				// Defaults to 1 (On), so only the exact string "Off" turns the skill off. The
				// comparison is case-sensitive, so "off" stores 1, as does any other text. A null
				// value throws on CompareTo.
				int val = 1; // On
				if( value.CompareTo("Off")==0 )
					val = 0;

				Module.SetMonSkillsTurnSkill(action, val);
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		}
	}
	/// <summary>
	/// Wraps a native action that names a trigger to reset. Its one setting is that trigger's name,
	/// as a plain string.
	/// </summary>
	public class ActionProperties_ResetTrigger : ManagedActionProperties
	{
		public ActionProperties_ResetTrigger(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseAction assigns the native reset-trigger action.
        /// </summary>
        unsafe Action_ResetTrigger* action;

        public override unsafe TriggerAction* GetBaseAction()
        {
            return (TriggerAction*)action;
        }
        public override unsafe void SetBaseAction(TriggerAction* newAction)
        {
            Module.ResetTriggerActionManagedOwner((TriggerAction*)action);
            action = (Action_ResetTrigger*)newAction;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerAction((TriggerAction*)action);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerActionUp((TriggerAction*)action);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerActionDown((TriggerAction*)action);
		}
		#endregion

		#region Members
		public unsafe string Name
		{
			get 
			{
				return new string(Module.GetResetTriggerName(action));
			}
			set 
			{
				// The name is stored as given. Nothing here checks that a trigger with this name
				// exists.
				Module.SetResetTriggerName(action, Module.ConvertString(value));
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerAction__Serialize((TriggerAction*)action, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerComments((TriggerAction*)action, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.TriggerAction__GetComments((TriggerAction*)action));
		}

		public unsafe float DelayTime
		{ 
			get
			{ 
				return Module.GetTriggerActionDelayTime((TriggerAction*)action);
			}
			set
			{
				Module.SetTriggerActionDelayTime((TriggerAction*)action, value);
			} 
		}
	}
	#endregion

	#region Conditions

	/// <summary>
	/// Abstract base for condition wrappers. Subclasses supply the native pointer and the flag
	/// accessors, while this class provides creation by name or number and the public Not and
	/// Resettable properties.
	/// </summary>
	public abstract class ManagedConditionProperties : ManagedTriggerElement
	{
		#region Abstract methods..
		/// <summary>
		/// Redeclared abstract so that every condition subclass must provide its own removal, which
		/// uses the condition-specific Module call.
		/// </summary>
		public abstract override void RemoveFromParent();
		/// <summary>
		/// Returns the wrapped condition as the base native type. GetDescription and the generic
		/// Module calls depend on it.
		/// </summary>
		public abstract unsafe TriggerCondition* GetBaseCondition();
		/// <summary>
		/// Implementations reset the owner on the previously held condition before storing the new
		/// pointer.
		/// </summary>
		public abstract unsafe void SetBaseCondition(TriggerCondition* condition);

		/// <summary>
		/// Protected hooks behind the public Not property. Each subclass forwards them to the
		/// native condition's negation flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected abstract bool GetNot();
		protected abstract void SetNot([MarshalAs(UnmanagedType.U1)] bool value);

		/// <summary>
		/// Protected hooks behind the public Resettable property, forwarded by each subclass to the
		/// native reset flag.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		protected abstract bool GetResettable();
		protected abstract void SetResettable([MarshalAs(UnmanagedType.U1)] bool value);
		#endregion

		/// <summary>
		/// Construct based on an index and parent control
		/// </summary>
		public ManagedConditionProperties( int _index, System.Windows.Forms.Form parent )
			: base( _index, parent )
		{
		}

		/// <summary>
		/// Creates a wrapper from a native condition class name. It passes -1 as the condition
		/// number, so Module.QueryConditionProperties looks up the condition by name. If that call
		/// leaves the reference unset, the result is null.
		/// </summary>
		public static unsafe ManagedConditionProperties Spawn( sbyte* conditionClassName, System.Windows.Forms.Form parent )
		{
			ManagedConditionProperties managedCondition = null;
			Module.QueryConditionProperties(-1, ref managedCondition, conditionClassName, parent);
			return managedCondition;
		}

		/// <summary>
		/// Creates a wrapper from a condition number, passing a null class name. Like the other
		/// overload, it returns null unless Module.QueryConditionProperties fills in the reference.
		/// </summary>
		public static unsafe ManagedConditionProperties Spawn( int conditionNumber, System.Windows.Forms.Form parent )
		{
			ManagedConditionProperties managedCondition = null;
			Module.QueryConditionProperties(conditionNumber, ref managedCondition, null, parent);
			return managedCondition;
		}

		/// <summary>
		/// The condition's description, each value inside {R...}.
		/// </summary>
		public unsafe sbyte* GetDescription()
		{
			// Returns the raw native pointer rather than a managed string, so the caller must
			// convert it. The pointer comes from whatever condition GetBaseCondition currently
			// returns.
			return GAME.TriggerCondition_GetDescription(GetBaseCondition());
		}

		#region Virtual members
		/// <summary>
		/// Public flag that the property grid can show. Get and set go through the abstract hooks,
		/// so the value lives only in the native condition.
		/// </summary>
		public bool Not
		{
			[return: MarshalAs(UnmanagedType.U1)] get { return GetNot(); }
			[param: MarshalAs(UnmanagedType.U1)] set { SetNot(value); }
		}

		/// <summary>
		/// Same pattern as Not. The reset flag is kept natively and reached through GetResettable
		/// and SetResettable.
		/// </summary>
		public bool Resettable
		{
			[return: MarshalAs(UnmanagedType.U1)] get { return GetResettable(); }
			[param: MarshalAs(UnmanagedType.U1)] set { SetResettable(value); }
		}
		#endregion
	}

	/// <summary>
	/// Wraps a native enter-volume condition. It exposes two database records, one for the base and
	/// one for the entity, each chosen with the asset chooser.
	/// </summary>
	public class ConditionProperties_EnterVolume : ManagedConditionProperties
	{
		public ConditionProperties_EnterVolume(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseCondition assigns the native enter-volume condition.
        /// </summary>
        unsafe Condition_EnterVolume* condition;

        public override unsafe TriggerCondition* GetBaseCondition()
        {
            return (TriggerCondition*)condition;
        }
        public override unsafe void SetBaseCondition(TriggerCondition* newCondition)
        {
            // Resets the owner on the old condition pointer first, so the one being replaced no
            // longer points back to this wrapper. On the first call that pointer is null.
            Module.ResetTriggerConditionManagedOwner((TriggerCondition*)condition);
            condition = (Condition_EnterVolume*)newCondition;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			// Condition removal uses RemoveTriggerCondition, not the action variant. The field
			// keeps its pointer afterward.
			Module.RemoveTriggerCondition((TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerConditionUp((TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerConditionDown((TriggerCondition*)condition);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetNot()
		{ 
			// Reads the negation flag from the shared base condition, so every condition kind
			// stores Not in the same place.
			return Module.GetTriggerConditionNot((TriggerCondition*)condition); 
		}
		protected override unsafe void SetNot([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionNot((TriggerCondition*)condition, value); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetResettable()
		{ 
			// The Resettable flag maps to the native condition's reset setting through the base
			// condition pointer.
			return Module.GetTriggerConditionReset((TriggerCondition*)condition); 
		}
		protected override unsafe void SetResettable([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionReset((TriggerCondition*)condition, value); 
		}
		#endregion

		#region Members
		/// <summary>
		/// Record getters and setters take the typed enter-volume pointer directly instead of the
		/// base cast.
		/// </summary>
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string BaseDatabaseRecord
		{
			get 
			{
				return new string(Module.GetEnterVolumeBaseDatabaseRecord(condition));
			}
			set 
			{
				Module.SetEnterVolumeBaseDatabaseRecord(condition, Module.ConvertString(value));
			}
		}

		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string EntityDatabaseRecord
		{
			get 
			{
				// Entity record, read separately from the base record. Each read copies the native
				// bytes into a new string.
				return new string(Module.GetEnterVolumeEntityDatabaseRecord(condition));
			}
			set 
			{
				Module.SetEnterVolumeEntityDatabaseRecord(condition, Module.ConvertString(value));
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			// Conditions serialize through the condition-specific serializer, not the one used by
			// actions.
			Module.TriggerCondition__Serialize((TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			// Condition comments use their own Module pair, distinct from SetTriggerComments,
			// which the actions use.
			Module.SetTriggerConditionComments((TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GetTriggerConditionComments((TriggerCondition*)condition));
		}
	}

	/// <summary>
	/// Wraps a native exit-volume condition. Unlike the enter-volume wrapper, it exposes only a
	/// base database record.
	/// </summary>
	public class ConditionProperties_ExitVolume : ManagedConditionProperties
	{
		public ConditionProperties_ExitVolume(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseCondition assigns the native exit-volume condition.
        /// </summary>
        unsafe Condition_ExitVolume* condition;

        public override unsafe TriggerCondition* GetBaseCondition()
        {
            return (TriggerCondition*)condition;
        }
        public override unsafe void SetBaseCondition(TriggerCondition* newCondition)
        {
            // Releases the owner link on the previous condition before the new pointer replaces
            // it.
            Module.ResetTriggerConditionManagedOwner((TriggerCondition*)condition);
            condition = (Condition_ExitVolume*)newCondition;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerCondition((TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerConditionUp((TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerConditionDown((TriggerCondition*)condition);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetNot()
		{ 
			return Module.GetTriggerConditionNot((TriggerCondition*)condition); 
		}
		protected override unsafe void SetNot([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionNot((TriggerCondition*)condition, value); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetResettable()
		{ 
			return Module.GetTriggerConditionReset((TriggerCondition*)condition); 
		}
		protected override unsafe void SetResettable([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionReset((TriggerCondition*)condition, value); 
		}
		#endregion

		#region Members
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string BaseDatabaseRecord
		{
			get 
			{
				// Reads the exit-volume base record through its typed pointer.
				return new string(Module.GetExitVolumeBaseDatabaseRecord(condition));
			}
			set 
			{
				Module.SetExitVolumeBaseDatabaseRecord(condition, Module.ConvertString(value));
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerCondition__Serialize((TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerConditionComments((TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GetTriggerConditionComments((TriggerCondition*)condition));
		}
	}

	/// <summary>
	/// Wraps a native kill-creature condition. It holds a creature database record and a
	/// quest-critical flag.
	/// </summary>
	public class ConditionProperties_KillCreature : ManagedConditionProperties
	{
		public ConditionProperties_KillCreature(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseCondition assigns the native kill-creature condition.
        /// </summary>
        unsafe Condition_KillCreature* condition;

        public override unsafe TriggerCondition* GetBaseCondition()
        {
            return (TriggerCondition*)condition;
        }
        public override unsafe void SetBaseCondition(TriggerCondition* newCondition)
        {
            // Owner reset on the outgoing condition comes before the assignment, as in every
            // wrapper here.
            Module.ResetTriggerConditionManagedOwner((TriggerCondition*)condition);
            condition = (Condition_KillCreature*)newCondition;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerCondition((TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerConditionUp((TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerConditionDown((TriggerCondition*)condition);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetNot()
		{ 
			return Module.GetTriggerConditionNot((TriggerCondition*)condition); 
		}
		protected override unsafe void SetNot([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionNot((TriggerCondition*)condition, value); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetResettable()
		{ 
			return Module.GetTriggerConditionReset((TriggerCondition*)condition); 
		}
		protected override unsafe void SetResettable([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionReset((TriggerCondition*)condition, value); 
		}
		#endregion

		#region Members
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string CreatureDatabaseRecord
		{
			get 
			{
				return new string(Module.GetKillCreatureDatabaseRecord(condition));
			}
			set 
			{
				Module.SetKillCreatureDatabaseRecord(condition, Module.ConvertString(value));
			}
		}

		/// <summary>
		/// Unlike the record accessors, the flag accessors pass the pointer cast to the base
		/// condition type.
		/// </summary>
		public unsafe bool IsQuestCritical
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module.GetKillCreatureIsQuestCritical((TriggerCondition*)condition);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module.SetKillCreatureIsQuestCritical((TriggerCondition*)condition, value);
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			Module.TriggerCondition__Serialize((TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerConditionComments((TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			return new string(Module.GetTriggerConditionComments((TriggerCondition*)condition));
		}
	}

	/// <summary>
	/// Wraps a native condition on killing every creature from a proxy record. It also carries a
	/// quest-critical flag.
	/// </summary>
	public class ConditionProperties_KillAllCreaturesFromProxy : ManagedConditionProperties
	{
		public ConditionProperties_KillAllCreaturesFromProxy(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		#region Construction
        /// <summary>
        /// Null until SetBaseCondition assigns the native proxy condition.
        /// </summary>
        unsafe Condition_KillAllCreaturesFromProxy* condition;

        public override unsafe TriggerCondition* GetBaseCondition()
        {
            return (TriggerCondition*)condition;
        }
        public override unsafe void SetBaseCondition(TriggerCondition* newCondition)
        {
            // Resets the owner on the old proxy condition pointer before storing the new one.
            Module.ResetTriggerConditionManagedOwner((TriggerCondition*)condition);
            condition = (Condition_KillAllCreaturesFromProxy*)newCondition;
        }
		#endregion

		#region Defaults
		public override unsafe void RemoveFromParent()
		{
			Module.RemoveTriggerCondition((TriggerCondition*)condition);
		}
		public override unsafe void MoveUpInParent()
		{
			Module.MoveTriggerConditionUp((TriggerCondition*)condition);
		}
		public override unsafe void MoveDownInParent()
		{
			Module.MoveTriggerConditionDown((TriggerCondition*)condition);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetNot()
		{ 
			return Module.GetTriggerConditionNot((TriggerCondition*)condition); 
		}
		protected override unsafe void SetNot([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionNot((TriggerCondition*)condition, value); 
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetResettable()
		{ 
			return Module.GetTriggerConditionReset((TriggerCondition*)condition); 
		}
		protected override unsafe void SetResettable([MarshalAs(UnmanagedType.U1)] bool value) 
		{ 
			Module.SetTriggerConditionReset((TriggerCondition*)condition, value); 
		}
		#endregion

		#region Members
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string ProxyDatabaseRecord
		{
			get 
			{
				// Proxy record accessors take the typed proxy-condition pointer directly.
				return new string(Module.GetKillAllCreaturesFromProxyDatabaseRecord(condition));
			}
			set 
			{
				Module.SetKillAllCreaturesFromProxyDatabaseRecord(condition, Module.ConvertString(value));
			}
		}

		/// <summary>
		/// Uses the same Module getter and setter as ConditionProperties_KillCreature, passing this
		/// condition cast to the base type.
		/// </summary>
		public unsafe bool IsQuestCritical
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module.GetKillCreatureIsQuestCritical((TriggerCondition*)condition);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module.SetKillCreatureIsQuestCritical((TriggerCondition*)condition, value);
			}
		}
		#endregion

		public override unsafe void Serialize( IOStream* stream )
		{
			// Serialized through the shared condition serializer, like every other condition
			// wrapper.
			Module.TriggerCondition__Serialize((TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments( string comments )
		{
			Module.SetTriggerConditionComments((TriggerCondition*)condition, Module.ConvertString(comments));
		}

		public override unsafe string GetComments()
		{
			// Returns a fresh managed copy of the condition's native comment text.
			return new string(Module.GetTriggerConditionComments((TriggerCondition*)condition));
		}
	}
    #endregion
}
