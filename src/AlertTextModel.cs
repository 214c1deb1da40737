/// <summary>
/// Holds one alert entry, an integer id, its text and a float time, each stored and returned
/// unchanged.
/// </summary>
public class AlertTextModel
{
	private int id;

	private string text;

	private float time;
	public void setId(int id){
		this.id = id;
	}
	public int getId(){
		return this.id;
	}
	public void setText(string text){
		this.text = text;
	}
	public string getText(){
		return this.text;
	}
	public void setTime(float time){
		this.time = time;
	}
	public float getTime(){
		return this.time;
	}
}
