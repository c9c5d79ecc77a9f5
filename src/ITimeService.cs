/// <summary>
/// Game time as Services hands it out: time per frame, speed and pause.
/// </summary>
public interface ITimeService {
	float tpf { get; }
	float Speed { get; set; }
	bool Pause { get; set; }
}
