/*
 * Keeps the MicMuted toggle in step with the IsMicMuted property of the shared phone service. The
 * constructor subscribes to the service's PropertyChanged and Cleanup removes that subscription,
 * so Cleanup must be called when the control is discarded, or the service keeps a reference to it.
 */
using System;
using System.Windows;
using System.ComponentModel;
using kudu;

namespace Kudu
{
    public partial class InputVolume : System.Windows.Controls.UserControl
    {
        public InputVolume()
        {
            InitializeComponent();
                        
            StartupService.Instance.MyPhoneService.PropertyChanged += this.PhoneService_PropertyChanged;
        }

        public void Cleanup()
        {
            StartupService.Instance.MyPhoneService.PropertyChanged -= this.PhoneService_PropertyChanged;
        }

		private void PhoneService_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("IsMicMuted"))
			{
                MicMuted.IsChecked = new Nullable<bool>(StartupService.Instance.MyPhoneService.IsMicMuted);
			}
		}

        private void MicMuted_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // In the designer the service is not queried and the toggle simply shows as checked.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                MicMuted.IsChecked = new Nullable<bool>(StartupService.Instance.MyPhoneService.IsMicMuted);
            }
            else
            {
                MicMuted.IsChecked = new Nullable<bool>(true);
            }
        }
    }
}
