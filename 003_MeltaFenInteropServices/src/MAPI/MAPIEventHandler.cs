namespace MeltaFen.InteropServices.MAPI
{
	/// <summary>
	/// Handles <see cref="MAPIAdviseSink.EventReceived"/>.
	/// </summary>
	public delegate void MAPIEventHandler(MAPIAdviseSink sender, MAPIEventArgs e);
}
