// A source the Waitting panel asks each frame: null when it is not waiting, else the time waited so far.
public interface IWaitting
{
	float? getWaitTime();
}
