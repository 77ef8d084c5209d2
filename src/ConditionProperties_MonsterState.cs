/*
 * Presents one native monster-state trigger condition in the editor as managed properties. Shared
 * operations go through Module functions on the pointer, cast to TriggerCondition.
 * Monster-specific fields use the condition's own accessors. Strings are converted with
 * Module.ConvertString on the way in and copied into managed strings on the way out. A pointer
 * must be given through SetBaseCondition before any property is read or written, because the
 * accessors dereference it without a check.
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
	public class ConditionProperties_MonsterState : ManagedConditionProperties
	{
		public ConditionProperties_MonsterState(int selectionIndex, System.Windows.Forms.Form parent) : base(selectionIndex, parent)
		{
		}

		/// <summary>
		/// The native condition being edited. It is replaced only through SetBaseCondition.
		/// </summary>
		unsafe GAME.Condition_MonsterState* condition;
		public override unsafe GAME.TriggerCondition* GetBaseCondition()
		{
			return (GAME.TriggerCondition*)condition;
		}
		
		/// <summary>
		/// Unlinks the condition held so far before taking the new pointer, then treats the new
		/// pointer as a monster-state condition.
		/// </summary>
		public override unsafe void SetBaseCondition(GAME.TriggerCondition* newCondition)
		{
			Module.unlink((GAME.TriggerCondition*)condition);
			condition = (GAME.Condition_MonsterState*)newCondition;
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

		/// <summary>
		/// Reads and writes the condition's monster database record under this property name. Edits
		/// use the AssetChooserCopy editor.
		/// </summary>
		[EditorAttribute(typeof(AssetChooserCopy), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string CharacterDatabaseRecord
		{
			get
			{
				return new string(condition->getMonsterDatabaseRecord());
			}
			set
			{
				condition->setMonsterDatabaseRecord(Module.ConvertString(value));
			}
		}
		
		[EditorAttribute(typeof(HealthEnergyEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string Type
		{
			get{
				// Only stored code 1 reads as Energy. Code 0 and every other code read as Health.
				if(condition->getType()!=1)
					return  "Health";
				else 
					return "Energy";
			}
			set
			{
				// Text exactly equal to "Energy" stores 1. Anything else, including "Health",
				// stores 0.
				int iValue=0;
				if(value.CompareTo("Energy")==0){
					iValue=1;
				}
				condition->setType(iValue);
			}
		}
		
		[EditorAttribute(typeof(ComparisonEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public unsafe string Mode
		{
			get
			{
				// Codes 1 to 5 become !=, >, >=, <, <=. Code 0 and any unknown code show as ==.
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
				// Defaults to 0, so "==" and unrecognised text both store 0. For example, "<"
				// stores 4.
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
