/*
 * Presents one native counter-state trigger condition in the editor as managed properties that can
 * be read and changed. Each member forwards to the native object through the held pointer. Shared
 * operations go through Module functions, cast to the base TriggerCondition. Counter-specific
 * fields use the condition's own getters and setters. Text goes in through Module.ConvertString
 * and comes back as a new managed string. SetBaseCondition has to supply a pointer before any
 * property is used, since the accessors dereference it directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;
using System.Reflection;
using System.Windows.Forms;

namespace QuestEditor
{
	public class ConditionProperties_CounterState : ManagedConditionProperties
	{
		public ConditionProperties_CounterState(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The native condition this object edits. It is replaced only through SetBaseCondition,
		/// and it is cast to TriggerCondition for the shared Module calls.
		/// </summary>
		unsafe GAME.Condition_CounterState* condition;
		public override unsafe GAME.TriggerCondition* GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		
		/// <summary>
		/// Unlinks whatever condition is currently held before storing the new pointer, so the
		/// previous condition is detached first. The new pointer is then used as a counter-state
		/// condition.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition* newCondition)
		{
			Module.unlink((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_CounterState*)newCondition;
		}
		
		public override unsafe void RemoveFromParent()
		{
			Module.delete((GAME.TriggerCondition*)condition);
		}

		public override unsafe void MoveUpInParent()
		{
			Module.moveUpInParent((GAME.TriggerCondition*)condition);
		}

		public override unsafe void MoveDownInParent()
		{
			Module.moveDownInParent((GAME.TriggerCondition*)condition);
		}
		
		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetNot()
		{
			return Module.getNot((GAME.TriggerCondition*)condition);
		}

		protected override unsafe void SetNot([MarshalAs(UnmanagedType.U1)] bool value)
		{
			Module.setNot((GAME.TriggerCondition*)condition, value);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected override unsafe bool GetResettable()
		{
			return Module.getResettable((GAME.TriggerCondition*)condition);
		}

		protected override unsafe void SetResettable([MarshalAs(UnmanagedType.U1)] bool value)
		{
			Module.setResettable((GAME.TriggerCondition*)condition, value);
		}

		public unsafe string Name
		{
			get
			{
				// Copies the native name characters into a new managed string.
				return new string(condition->getName());
			}
			set
			{
				condition->setName(Module.ConvertString(value));
			}
		}
		
		[EditorAttribute(typeof(ComparisonEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string Mode
		{
			get
			{
				// Maps stored codes to operator text: 1 to 5 give !=, >, >=, <, <=. Code 0, or any
				// code outside that range, reads as ==.
				switch (condition->getMode()) {
					case  1: return  "!=";
					case  2: return  ">";
					case  3: return  ">=";
					case  4: return  "<";
					case  5: return  "<=";
					case  0:
					default: return  "==";
				}
			}
			set
			{
				// Starts at 0, so "==" and any text not among the five listed operators store code
				// 0. For example, ">=" stores 3.
				int iValue=0;
				if(value.CompareTo("!=")==0){
					iValue=1;
				}else if(value.CompareTo(">")==0){
					iValue=2;
				}else if(value.CompareTo(">=")==0){
					iValue=3;
				}else if(value.CompareTo("<")==0){
					iValue=4;
				}else if(value.CompareTo("<=")==0){
					iValue=5;
				}
				condition->setMode(iValue);
			}
		}

		public unsafe int Value
		{
			get
			{
				return condition->getValue();
			}
			set
			{
				condition->setValue(value);
			}
		}

		public override unsafe void Serialize(GAME.IOStream* stream)
		{
			Module.serializeCondition((GAME.TriggerCondition*)condition, stream);
		}

		public override unsafe void SetComments(string comments)
		{
			Module.setComments((GAME.TriggerCondition*)condition, Module.ConvertString(comments));
		}
		
		public override unsafe string GetComments()
		{
			return new string(Module.getComments((GAME.TriggerCondition*)condition));
		}
	}
}
