/*
 * Pairs a display text with any value as a list item; ToString returns Text, which a ComboBox
 * shows for the item.
 */
using System;

namespace Manager.Forms
{
	/// <summary>
	/// ComboBox项
	/// </summary>
	public class ComboBoxItem
	{
		private String _Text;
		private object _Value;

		public ComboBoxItem(){
		}
		public ComboBoxItem(String text,object value){
			Text=text;
			Value=value;
		}
		public String Text{
			get{
				return _Text;
			}
			set{
                _Text = value;
			}
		}
		public Object Value{
			get{
				return _Value;
			}
			set{
                _Value = value;
			}
		}
		/// <summary>
		/// Returns null when the empty constructor was used and Text was never set.
		/// </summary>
		public override string ToString(){
			return Text;
		}

	}
}
