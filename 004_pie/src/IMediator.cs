/// <summary>
/// Receives the CommandCenter signals it lists.
/// </summary>
public interface IMediator
{
	string[] ListSignals();

	void HandleSignal(string signalName, object payload);
}
