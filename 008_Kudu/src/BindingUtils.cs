/*
 * Walks an element tree from any FrameworkElement and pushes the current value of each control's
 * main bound property back to its source. Panels, windows, content controls and element items are
 * followed recursively; other element types end that branch.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Kudu
{
	public class BindingUtils
	{
		public static void UpdateAllBindings(FrameworkElement element)
		{
			if (element == null)
				return;
			
			BindingExpression exp = null;
			
			// Tests run from specific to general: Window and CheckBox are ContentControls and
			// ListBox and ComboBox are ItemsControls, so moving the broader checks up would skip
			// their own handling.
			if (element is Panel)
			{
				foreach (UIElement child in ((Panel)element).Children)
					UpdateAllBindings(child as FrameworkElement);
			}
			else if (element is Window)
			{
				UpdateAllBindings(((Window)element).Content as FrameworkElement);
			}
			else if (element is TextBox)
			{
				exp = (element as TextBox).GetBindingExpression(TextBox.TextProperty);
			}
			else if (element is CheckBox)
			{
				exp = (element as CheckBox).GetBindingExpression(CheckBox.IsCheckedProperty);
			}
			else if (element is ContentControl)
			{
				UpdateAllBindings((element as ContentControl).Content as FrameworkElement);
			}
			else if (element is ListBox)
			{
				exp = (element as ListBox).GetBindingExpression(ListBox.SelectedIndexProperty);
			}
			else if (element is ComboBox)
			{
				exp = (element as ComboBox).GetBindingExpression(ComboBox.SelectedIndexProperty);
				// A combo box bound by value rather than by index falls back to its SelectedValue
				// binding.
				if (exp == null)
					exp = (element as ComboBox).GetBindingExpression(ComboBox.SelectedValueProperty);
			}
			else if (element is ItemsControl)
			{
				// Walks Items, not generated containers, so only items that are elements are
				// reached; data items are skipped.
				foreach (object item in (element as ItemsControl).Items)
					UpdateAllBindings(item as FrameworkElement);
			}
			else if (element is Slider)
			{
				exp = (element as Slider).GetBindingExpression(Slider.ValueProperty);
			}
			
			if (exp != null)
				exp.UpdateSource();
		}
	}
}
