/// <summary>
/// Kinds of editor notification: message, achievement, leaderboards or error, valued 0 to 3.
/// </summary>
public enum SA_EditorNotificationType
{
	Message,
	Achievement,
	Leaderboards,
	Error
}
