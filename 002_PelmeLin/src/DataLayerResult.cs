namespace PelmeLin
{
	/// <summary>
	/// Esito di una chiamata del DataLayer ai servizi web (Proxy.cs).
	/// </summary>
	public enum DataLayerResult
	{
		Success,
		AuthenticationFailure,
		ConnectionFailure,
		ServiceFailure,
		UnknownFailure
	}
}
