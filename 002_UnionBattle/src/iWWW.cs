// What a request reads from the HTTP exchange that carries it (MyWWW wraps Unity's WWW).
public interface iWWW
{
	string text { get; }
	string error { get; }
	string url { get; }
	bool isDone { get; }
}
