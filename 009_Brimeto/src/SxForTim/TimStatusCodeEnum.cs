namespace SxForTim
{
	/// <summary>
	/// TimStatusCodeEnum provides a native API layer of status codes.
	/// These status codes are used as the Status property on the
	/// TimStatusChangedEventArgs object.
	/// </summary>
	public enum TimStatusCodeEnum
	{
		/// <summary>
		/// The sensor is connecting.
		/// </summary>
		TimStatusConnecting, 
		/// <summary>
		/// The sensor is connected.
		/// </summary>
		TimStatusConnected, 
		/// <summary>
		/// The sensor is not connected.
		/// </summary>
		TimStatusNotConnected, 
		/// <summary>
		/// An operation is in progress.
		/// </summary>
		TimStatusOperationStarted, 
		/// <summary>
		/// The current message exchange is being cancelled.
		/// The sensor is likely trying to act on a prior user action.
		/// OEM software libraries such as the Brimeto Xnp Wrapper must 
		/// record user intent rather than acting upon user input.
		/// </summary>
		TimStatusCancellingOperation,
		/// <summary>
		/// Firmware is updating.
		/// </summary>
		TimStatusFirmwareUpdating,
		/// <summary>
		/// Firmware updating has timed out.
		/// </summary>
		TimStatusFirmwareUpdateTimeout,
		/// <summary>
		/// Firmware updating failed.
		/// </summary>
		TimStatusFirmwareUpdateFailing,
		/// <summary>
		/// The API doesn’t understand the status code sent by the ⅩⅤⅡ.
		/// </summary>
		TimStatusUnknown,
		/// <summary>
		/// The firmware updating is in the process of Ping.
		/// </summary>
		TimStatusFirmwareUpdatePing
	};
}
