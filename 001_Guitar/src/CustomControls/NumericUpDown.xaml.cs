/*
 * Integer spin box whose Value is a dependency property clamped to MinValue..MaxValue by a coerce
 * callback. Changes from code, from the up and down buttons or from typing all end in SetValue.
 * When the effective value changes, the property callback raises the bubbling ValueChanged routed
 * event. The Value setter also rewrites the text box, while typed text updates the property and
 * leaves the text alone, except in the empty and over-maximum cases.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Guitar.CustomControls
{
	/// <summary>
	/// Logique d'interaction pour NumericUpDown.xaml
	/// </summary>
	public partial class NumericUpDown : UserControl
	{
		#region Propriétées

		/// <summary>
		/// These are read only during coercion, so changing them does not re-clamp the current
		/// Value. The constructor sets them to 0 and 100.
		/// </summary>
		public int MinValue { get; set; }
		public int MaxValue { get; set; }

        public int Value
        {
            get { return (int)this.GetValue(ValueProperty); }
            // The text shows the coerced value rather than the value passed in: with MaxValue 100,
            // assigning 150 stores and displays 100.
            set { this.SetValue(ValueProperty,value);
                  textBoxValue.Text = Convert.ToString((int)this.GetValue(ValueProperty));
            }
        }
        #endregion
        public NumericUpDown()
		{
			this.InitializeComponent();
            MinValue = 0;
            MaxValue = 100;
            // Binds the XAML inside LayoutRoot to this control's own properties.
            this.LayoutRoot.DataContext = this;

        }
        #region Value Property

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value",
             typeof(int),
             typeof(NumericUpDown),
             new FrameworkPropertyMetadata(0,
                    new PropertyChangedCallback(OnValueChanged),
                    new CoerceValueCallback(CoerceValue)));

        /// <summary>
        /// Routine de controle de l'intervalle de Value.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object CoerceValue(DependencyObject element, Object value)
        {
            int newValue = (int)value;
            NumericUpDown numericUpDown = element as NumericUpDown;
            // With MinValue 0 and MaxValue 100, -5 becomes 0, 150 becomes 100 and 42 stays 42. If
            // MinValue exceeds MaxValue, the result is always MinValue.
            return Math.Max(numericUpDown.MinValue, Math.Min(numericUpDown.MaxValue, newValue));
        }

        /// <summary>
        /// Call back déclanché lors d'un changement de valeur, déclenche ValueChanged.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            NumericUpDown numericUpDown = obj as NumericUpDown;
            // WPF calls this only when the effective value changes. Pressing up at the maximum
            // therefore raises no event.
            numericUpDown.OnValueChanged(new RoutedPropertyChangedEventArgs<int>((int)args.OldValue, (int)args.NewValue, NumericUpDown.ValueChangedEvent));
        }
        #endregion

        #region ValueChanged Event

        /// <summary>
        /// Bubble routing lets ancestor elements handle ValueChanged without subscribing to this
        /// control directly.
        /// </summary>
        public static readonly RoutedEvent ValueChangedEvent =
             EventManager.RegisterRoutedEvent("ValueChanged",
             RoutingStrategy.Bubble,
             typeof(RoutedPropertyChangedEventHandler<int>),
             typeof(NumericUpDown));

        /// <summary>
        /// Evenement déclenché lors d'une changement de valeur.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<int> ValueChanged
        {
            add { this.AddHandler(ValueChangedEvent, value); }
            remove { this.RemoveHandler(ValueChangedEvent, value); }
        }

        protected virtual void OnValueChanged(RoutedPropertyChangedEventArgs<int> args)
        {
            this.RaiseEvent(args);
        }
        #endregion

        #region EventHanlder
        private void btUpButton_Click(object sender, EventArgs e)
        {
            // Goes through the Value setter, so coercion keeps the result in range and the text
            // box is rewritten.
            this.Value += 1;
        }

        private void btDownButton_Click(object sender, EventArgs e)
        {
            this.Value -= 1;
        }

        /// <summary>
        /// Empty text sets MinValue. Values above MaxValue are clamped and the text is rewritten.
        /// Values below MinValue are coerced, but the text is kept so that more digits can follow.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            int value;
            if(textBoxValue.Text.Length > 0)
            {
                if( !int.TryParse(textBoxValue.Text,out value))
                {
                    // Invalid text is left in place, and Value keeps its last valid value.
                    MessageBox.Show("Format Invalide");
                }
                else
                {
                    if (value <= MaxValue)
                    {
                        // SetValue is used instead of the Value setter so the text being typed is
                        // not replaced.
                        this.SetValue(ValueProperty, value);
                    }
                    else
                    {
                        this.Value = MaxValue;
                        // Writing the text runs this handler again. The new text parses to
                        // MaxValue, so the nested call only stores it.
                        textBoxValue.Text = Convert.ToString(Value);
                    }
                }
            }
            else
            {
                this.Value = MinValue;
                textBoxValue.Text = Convert.ToString(Value);
            }
        }
		#endregion
	}
}
