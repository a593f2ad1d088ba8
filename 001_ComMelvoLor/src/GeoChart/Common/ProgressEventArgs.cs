/*
 * Carries an error flag and message with a progress event, and declares the handler delegate for
 * it.
 */
using System;

namespace Com.MelvoLor.GeoChart.Common
{
	
	public partial class ProgressEventArgs : EventArgs
	{
		public bool FlagErrorOccurred;
		public string ErrorMessage;
		public ProgressEventArgs(){}
	}

	public delegate void ProgressEventHandler (object sender, ProgressEventArgs e);
	
}
