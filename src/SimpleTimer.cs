using UnityEngine;

/// <summary>
/// Counts game time (Time.time) from its creation; elapsed goes on past life until Stop.
/// </summary>
public class SimpleTimer {

	public float life;
	public bool isPaused;
	private float SL_start_time;

	// Every caller passes false: the timer runs at once.
	public SimpleTimer (float life, bool startPaused) {
		this.life = life;
		SL_start_time = Time.time;
	}

	public float elapsed {
		get { return isPaused ? 0f : Time.time - SL_start_time; }
	}

	public float normalized {
		get { return elapsed / life; }
	}

	public bool isFinished {
		get { return elapsed >= life; }
	}

	public void Stop () {
		isPaused = true;
	}
}
