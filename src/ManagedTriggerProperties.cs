/*
 * Property grid editors for trigger properties. The modal editors get their value from the main
 * form, which they reach through the edited object's parent form cast to Form1: the selected
 * asset, a token picker, or an equation form. If any link in that chain is missing, or a dialog is
 * not accepted, the original value comes back unchanged. The other editors only declare a
 * drop-down style.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;

namespace QuestEditor
{
	#region Condition Editors

	/// <summary>
	/// Opens no dialog. It returns the asset currently selected in the main form, and an empty
	/// selection keeps the old value.
	/// </summary>
	public class AssetChooserCopy : UITypeEditor
	{
		private string rootDirectory;

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			string result = value as string;
			
			if (context != null && context.Instance != null)
			{
				ManagedUIElement managedUIElement = context.Instance as ManagedUIElement;
				if (managedUIElement != null)
				{
					if (managedUIElement.GetParentForm() != null)
					{
						Form1 parentForm = managedUIElement.GetParentForm() as Form1;

						if (parentForm != null)
						{
							string selectedAssetFile = parentForm.GetSelectedAssetFile();
							if (selectedAssetFile != null && selectedAssetFile.Length != 0)
							{
								return selectedAssetFile;
							}
						}
					}
				}
			}
			return result;
		}
	}


	/// <summary>
	/// Declares a drop-down style only. With no EditValue override, the base UITypeEditor returns
	/// the value unchanged.
	/// </summary>
	public class AnimationTypeEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

	}

	public class TriggerTokenEditor : UITypeEditor
	{
		string tokenFile;

		public void SetTokenFile (string file)
		{ tokenFile = file; }

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Opens the token picker with the main form's token file. OK returns the picked token, and
		/// any other result returns the original value. The form is disposed on both paths.
		/// </summary>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null)
			{
				ManagedUIElement managedUIElement = context.Instance as ManagedUIElement;
				if (managedUIElement != null)
				{
					if (managedUIElement.GetParentForm() != null)
					{
						Form1 parentForm = managedUIElement.GetParentForm() as Form1;

						if (parentForm != null)
						{
							TokenEditorForm editorForm = new TokenEditorForm();
							editorForm.TokenFile = parentForm.TokenFile;

							if (editorForm.ShowDialog() == DialogResult.OK)
							{
								string val = editorForm.GetSelectedToken();
								editorForm.Dispose();
								return val;
							}
							editorForm.Dispose();
						}
					}
				}
			}
			return value;
		}
	}

	public class EquationEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		/// <summary>
		/// Pre-fills the dialog with the current equation when the value is a string. The token
		/// file is supplied only when the parent form is a Form1. OK returns the text box contents.
		/// </summary>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
		{
			EquationEditorForm editorForm = new EquationEditorForm();

			string equationValue = value as string;
			if (equationValue != null)
			{
				editorForm.Equation = equationValue;
			}
			
			ManagedUIElement managedUIElement = context.Instance as ManagedUIElement;
			if (managedUIElement != null)
			{
				Form1 parentForm = managedUIElement.GetParentForm() as Form1;
				if (parentForm != null)
				{
					editorForm.TokenFile = parentForm.TokenFile;
				}
			}

			if (editorForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				string equation = editorForm.equationTextBox.Text;
				editorForm.Dispose();
				return equation;
			}
			editorForm.Dispose();
			return value;
		}
	}

	/// <summary>
	/// These editors only declare a drop-down style.
	/// </summary>
	public class SetIncDecEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}

	public class ComparisonEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}

	public class HealthEnergyEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}

	public class OnOffEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}


	#endregion Condition Editors
}
