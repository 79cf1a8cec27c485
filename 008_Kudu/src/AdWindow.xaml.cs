/*
 * Shows ads in a browser at a size the caller chooses, loaded from a URI built from the OS
 * version, build number and program name. StartAds navigates and starts a 10 second timer; each
 * tick either reloads when the page has no title or, once the title contains "advert", shows the
 * browser and stops the timer. Navigation is cancelled for any URI outside the ad host's parent
 * domain, and every close request is cancelled.
 */
using System;
using System.Windows;
using mshtml;
using System.ComponentModel;
using System.Windows.Navigation;
using System.Windows.Threading;
namespace Kudu
{
	
	public partial class AdWindow : Window
	{
		private string adURI;
		private DispatcherTimer mShowTimer = new DispatcherTimer();
		public AdWindow(int w, int h)
		{
			InitializeComponent();
			string os = Environment.OSVersion.ToString();
			string BuildNumber = Kudu.Properties.Resources_branded.BuildNumber;
			string PhoneBrand = Properties.Resources_branded.ProgramName;
			adURI = "http://advertising.softphonevendor.example/advertising/?product_id={" + PhoneBrand + "}&build_num={" +
				BuildNumber + "}&host_os={" + os + "}";
			browser.Source = new Uri(adURI);
			this.Width = w;
			this.Height = h;
			this.Title = Kudu.Properties.Resources_branded.ProgramName;
			
			this.browser.AllowDrop = false;
			
			browser.Navigating += new NavigatingCancelEventHandler(browser_Navigating);
		}
		
		public void StopAds()
		{
			// Only hides the browser; the timer started by StartAds keeps running if it has not
			// yet stopped.
			browser.Visibility = Visibility.Hidden;
		}
		
		public void StartAds()
		{
			
			browser.Navigate(new Uri(adURI));
			browser.Refresh();
			mShowTimer.Interval = new TimeSpan(0,0,10);
			mShowTimer.Tick += mShowTimer_Tick;
			mShowTimer.Start();
		}
		
		private void mShowTimer_Tick(object sender, EventArgs e)
		{
			// A title without "advert" leaves the browser's visibility as it is and waits for the
			// next tick; a missing document or empty title triggers a reload.
			HTMLDocumentClass doc = (HTMLDocumentClass)browser.Document;
			string s = doc != null ? doc.title : null;
			if (!string.IsNullOrEmpty(s))
			{
				s = s.ToLower();
				if (s.Contains("advert"))
				{
					showBrowser();
					mShowTimer.Stop();
					mShowTimer.Tick -=mShowTimer_Tick;
				}
			}
			else
			{
				browser.Navigate(new Uri(adURI));
				browser.Refresh();
			}
		}
		
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			
			e.Cancel = true;
		}
		
		private void browser_Navigating(object sender, NavigatingCancelEventArgs e)
		{
			if (!IsVendorUri(e.Uri))
			{
				e.Cancel = true;
			}
		}
		
		private bool IsVendorUri(Uri uri)
		{
			if (uri == null || !uri.IsAbsoluteUri)
				return false;
			if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
				return false;
			string adHost = new Uri(adURI).Host;
			int dot = adHost.IndexOf('.');
			string domain = dot >= 0 ? adHost.Substring(dot + 1) : adHost;
			string host = uri.Host;
			return host.Equals(domain, StringComparison.OrdinalIgnoreCase)
				|| host.EndsWith("." + domain, StringComparison.OrdinalIgnoreCase);
		}
		
		private void showBrowser()
		{
			this.browser.Visibility = Visibility.Visible;
		}
	}
}
