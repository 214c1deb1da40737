/// <summary>
/// Called by an AlertComponent when its toast has finished and is about to be destroyed.
/// </summary>
public delegate void AlertRemove(AlertComponent alert);
