/*
 * Holds the level's audio sources and chooses which bass note to play each time gameplay calls
 * PlayNote. PlayNote sends the call to one of three banks by tone id. Each bank either replays the
 * last note letter, when the previous note was under half a second ago, or picks a fresh letter
 * from toneState: a fixed letter, a weighted random letter, or one of three arpeggio letters.
 * Update counts down both that repeat window and a chord timer, and at the end of each chord
 * period it swaps toneState between AArpegio and a partner arpeggio that depends on
 * chordProgression. Start applies the stored sound effects volume once, with bank 2 set quieter
 * than the others.
 */
using UnityEngine;

/// <summary>
/// The Bass sources form three banks of seven, one source per letter A to G, named by bank number
/// and then letter; the three bank methods below differ only in which bank they play.
/// </summary>
public class SoundBankScript : MonoBehaviour
{
	//this class contains all of the sound sources that the level uses

    public AudioSource Bass1A;
    public AudioSource Bass1B;
    public AudioSource Bass1C;
    public AudioSource Bass1D;
    public AudioSource Bass1E;
    public AudioSource Bass1F;
    public AudioSource Bass1G;
    public AudioSource Bass2A;
    public AudioSource Bass2B;
    public AudioSource Bass2C;
    public AudioSource Bass2D;
    public AudioSource Bass2E;
    public AudioSource Bass2F;
    public AudioSource Bass2G;
    public AudioSource Bass3A;
    public AudioSource Bass3B;
    public AudioSource Bass3C;
    public AudioSource Bass3D;
    public AudioSource Bass3E;
    public AudioSource Bass3F;
    public AudioSource Bass3G;
    /// <summary>
    /// The cymbals and soft tone are played directly by their own methods and never touch the note
    /// timer or lastNotePlayed.
    /// </summary>
    public AudioSource crashCymbal;
    public AudioSource reverseCrashCymbal;
    public AudioSource softTone;

    /// <summary>
    /// Random weights all seven letters unevenly. Each Arpegio value picks evenly among three
    /// letters, stepping two letters from its root and wrapping after G: A gives A, C, E; D gives
    /// D, F, A; F gives F, A, C. The single-letter values always play that letter.
    /// </summary>
    public enum ToneState
    {
        Random, AArpegio, BArpegio, CArpegio, DArpegio, EArpegio, FArpegio, GArpegio, A, B, C , D, E, F, G
    }
    /// <summary>
    /// Read only when a fresh note is chosen; Update rewrites it just while it holds one of the two
    /// arpeggios paired with the current chordProgression.
    /// </summary>
    public ToneState toneState;

    /// <summary>
    /// Letters match the last character of the Bass source names, so a repeat can find the same
    /// letter in any bank.
    /// </summary>
    public enum Note
    {
        A, B, C, D, E, F, G
    }
    /// <summary>
    /// Only fresh notes write this; repeats leave it alone, so a burst of hits inside the window
    /// keeps one letter.
    /// </summary>
    private Note lastNotePlayed;
    /// <summary>
    /// Bank used by the parameterless PlayNote: 1, 2 or 3. Any other value plays nothing but still
    /// restarts the repeat window.
    /// </summary>
    public int toneId;

    /// <summary>
    /// Picks which arpeggio pair Update alternates between. Nullification and Flux use the same A
    /// and F pair, and any campaign value with no case below leaves toneState untouched.
    /// </summary>
    public LevelControllerScript.Campaign chordProgression;
    /// <summary>
    /// Repeat window. PlayNote sets it to notePeriod after each note, and Update counts it down.
    /// While it is above zero, a new hit replays the last letter instead of choosing one. Its value
    /// only matters by its sign.
    /// </summary>
    private float timeTillAnotherNote = 0f;

    /// <summary>
    /// Countdown to the next arpeggio swap, reloaded from chordProgressionPeriod each time it runs
    /// out.
    /// </summary>
    private float chordProgressionTimer;
    public float chordProgressionPeriod;

    /// <summary>
    /// With 0.5, a hit 0.4 s after the previous note repeats that note's letter, while a hit 0.6 s
    /// after it gets a fresh choice.
    /// </summary>
    private float notePeriod = 0.5f;

    void Start()
    {
		//reset the timers on the notes
        timeTillAnotherNote = 0f;
        // Starting at the full period puts the first swap one whole period after Start.
        chordProgressionTimer = chordProgressionPeriod;

        // The volume is read once here, so a later change to the setting does not reach these
        // sources unless SetVolume runs again.
        SetVolume(GameStateScript.soundfxVolume);
    }


    void Update()
    {
        // This is allowed to keep falling below zero between notes, since the bank methods only
        // test whether it is above zero.
        timeTillAnotherNote -= Time.deltaTime;

        chordProgressionTimer -= Time.deltaTime;
        // Example: with a period of 4, the arpeggio flips about every 4 seconds, rounded to whole
        // frames. With a period of zero or less, this test passes on every frame.
        if (chordProgressionTimer <= 0f)
        {
            // The timer is reloaded to the full period, so time that overshoots zero in a long
            // frame is not carried into the next period.
            chordProgressionTimer = chordProgressionPeriod;
            //if we have reached the end of a chord progressions period, then we change the arpegios
            switch (chordProgression)
            {
                //BALANCE
                case LevelControllerScript.Campaign.Balance:

                    // Each campaign toggles AArpegio with one partner. A toneState outside that
                    // pair, such as Random or a single letter, matches no case and stays as it is,
                    // so swapping only happens if the level starts on one of the two.
                    switch (toneState)
                    {
                        case ToneState.AArpegio: toneState = ToneState.CArpegio; break;
                        case ToneState.CArpegio: toneState = ToneState.AArpegio; break;
                    }

                    break;

                //PERPETUITY
                case LevelControllerScript.Campaign.Perpetuity: 

                    switch (toneState)
                    {
                        case ToneState.AArpegio: toneState = ToneState.GArpegio; break;
                        case ToneState.GArpegio: toneState = ToneState.AArpegio; break;
                    }


                    break;

                //NULLIFICATION
                case LevelControllerScript.Campaign.Nullification:

                    // Nullification and Flux both alternate A with F, the same as each other.
                    switch (toneState)
                    {
                        case ToneState.AArpegio: toneState = ToneState.FArpegio; break;
                        case ToneState.FArpegio: toneState = ToneState.AArpegio; break;
                    }


                    break;

                //FLUX
                case LevelControllerScript.Campaign.Flux:

                    switch (toneState)
                    {
                        case ToneState.AArpegio: toneState = ToneState.FArpegio; break;
                        case ToneState.FArpegio: toneState = ToneState.AArpegio; break;
                    }

                    break;

               //TRANSFERENCE
                case LevelControllerScript.Campaign.Transference: 

                    switch (toneState)
                    {
                        case ToneState.AArpegio: toneState = ToneState.DArpegio; break;
                        case ToneState.DArpegio: toneState = ToneState.AArpegio; break;
                    }


                    break;
            }
        }
    }

    /// <summary>
    /// TeleportScript calls this for each teleport, alongside its two explosion effects.
    /// </summary>
    public void PlaySoftTone()
    {
        softTone.Play();
    }

    /// <summary>
    /// _isReverse only chooses between the two cymbal sources; neither affects the note state.
    /// </summary>
    public void PlayCrashCymbal(bool _isReverse)
    {
        if (_isReverse)
        {
            reverseCrashCymbal.Play();
        }
        else
        {
            crashCymbal.Play();
        }
    }

    /// <summary>
    /// The bank method reads timeTillAnotherNote before it is reset below, so its test sees the
    /// time since the previous note. Example: two hits 0.2 s apart leave 0.3 s on the timer, so the
    /// second hit repeats the first one's letter.
    /// </summary>
    public void PlayNote()
    {
		//based on what the tone id, we will alter which note can be played
		//example: toneId == 1 will only call Bass1* sounds
		//example: toneId == 2 will only call Bass2* sounds
        switch (toneId)
        {
            case 1: PlayBass1(); break;
            case 2: PlayBass2(); break;
            case 3: PlayBass3(); break;
        }

        // This reset must come after the bank call; if it came first, every call would see a
        // positive timer and be treated as a repeat.
        timeTillAnotherNote = notePeriod;
    }

    //second way to play a note, where we specify the toneId when calling the function (useful for "bee" mechanism)
    public void PlayNote(int _toneId)
    {
        //based on what the tone id, we will alter which note can be played
        //example: toneId == 1 will only call Bass1* sounds
        //example: toneId == 2 will only call Bass2* sounds
        switch (_toneId)
        {
            case 1: PlayBass1(); break;
            case 2: PlayBass2(); break;
            case 3: PlayBass3(); break;
        }

        // This overload shares the repeat window and lastNotePlayed with PlayNote(), so a note
        // within 0.5 s of any other note replays that letter, only in the bank picked by _toneId.
        timeTillAnotherNote = notePeriod;
    }


    /// <summary>
    /// Repeats ignore toneState entirely. Fresh notes draw rand even for the single-letter states,
    /// where it goes unused.
    /// </summary>
    private void PlayBass1()
    {
        //if we triggered another note WHILE a note was still playing (such as a rebound between platform or just many objects bouncing around) it will play the same note that was last
        //triggered again
        if (timeTillAnotherNote > 0f)
        {
            switch (lastNotePlayed)
            {
                case Note.A: Bass1A.Play(); break;
                case Note.B: Bass1B.Play(); break;
                case Note.C: Bass1C.Play(); break;
                case Note.D: Bass1D.Play(); break;
                case Note.E: Bass1E.Play(); break;
                case Note.F: Bass1F.Play(); break;
                case Note.G: Bass1G.Play(); break;
            }
        }

        //otherwise, we determine which note to play based on what the current toneState is
        else
        {
            // Random.Range with int bounds excludes the upper bound, so rand runs from 0 to 999,
            // and each band width below is its chance in thousandths.
            int rand = Random.Range(0, 1000);
            switch (toneState)
            {
                case ToneState.A: Bass1A.Play(); lastNotePlayed = Note.A;  break;
                case ToneState.B: Bass1B.Play(); lastNotePlayed = Note.B; break;
                case ToneState.C: Bass1C.Play(); lastNotePlayed = Note.C; break;
                case ToneState.D: Bass1D.Play(); lastNotePlayed = Note.D; break;
                case ToneState.E: Bass1E.Play(); lastNotePlayed = Note.E; break;
                case ToneState.F: Bass1F.Play(); lastNotePlayed = Note.F; break;
                case ToneState.G: Bass1G.Play(); lastNotePlayed = Note.G; break;

				//if in the random tone state, a random note is picked, but note that some notes are more frequent than others (defined by the bounds in the
				//if statement: rand < 400 has a larger chance of being picked than rand < 500)
                case ToneState.Random:
                    // A covers 0 to 399, a 40% chance. B through F each cover 100 values, 10%
                    // each, and G covers 900 to 999, also 10%. Example: a rand of 455 plays B.
                    if (rand < 400) { Bass1A.Play(); lastNotePlayed = Note.A; }
                    else if (rand < 500) { Bass1B.Play(); lastNotePlayed = Note.B; }
                    else if (rand < 600) { Bass1C.Play(); lastNotePlayed = Note.C; }
                    else if (rand < 700) { Bass1D.Play(); lastNotePlayed = Note.D; }
                    else if (rand < 800) { Bass1E.Play(); lastNotePlayed = Note.E; }
                    else if (rand < 900) { Bass1F.Play(); lastNotePlayed = Note.F; }
                    else { Bass1G.Play(); lastNotePlayed = Note.G; }
                    break;

				//arpegio for the A tone position, for all major and minor chords
                case ToneState.AArpegio:
                    // The bands hold 333, 333 and 334 values: 0 to 332 plays the first letter, 333
                    // to 665 the second, and 666 to 999 the third. Example: a rand of 700 under
                    // AArpegio plays E.
                    if (rand < 333) { Bass1A.Play(); lastNotePlayed = Note.A; }
                    else if (rand < 666) { Bass1C.Play(); lastNotePlayed = Note.C; }
                    else { Bass1E.Play(); lastNotePlayed = Note.E; }
                    break;
                case ToneState.BArpegio:
                    if (rand < 333) { Bass1B.Play(); lastNotePlayed = Note.B; }
                    else if (rand < 666) { Bass1D.Play(); lastNotePlayed = Note.D; }
                    else { Bass1F.Play(); lastNotePlayed = Note.F; }
                    break;
                case ToneState.CArpegio:
                    if (rand < 333) { Bass1C.Play(); lastNotePlayed = Note.C; }
                    else if (rand < 666) { Bass1E.Play(); lastNotePlayed = Note.E; }
                    else { Bass1G.Play(); lastNotePlayed = Note.G; }
                    break;
                case ToneState.DArpegio:
                    if (rand < 333) { Bass1D.Play(); lastNotePlayed = Note.D; }
                    else if (rand < 666) { Bass1F.Play(); lastNotePlayed = Note.F; }
                    else { Bass1A.Play(); lastNotePlayed = Note.A; }
                    break;
                case ToneState.EArpegio:
                    if (rand < 333) { Bass1E.Play(); lastNotePlayed = Note.E; }
                    else if (rand < 666) { Bass1G.Play(); lastNotePlayed = Note.G; }
                    else { Bass1B.Play(); lastNotePlayed = Note.B; }
                    break;
                case ToneState.FArpegio:
                    if (rand < 333) { Bass1F.Play(); lastNotePlayed = Note.F; }
                    else if (rand < 666) { Bass1A.Play(); lastNotePlayed = Note.A; }
                    else { Bass1C.Play(); lastNotePlayed = Note.C; }
                    break;
                case ToneState.GArpegio:
                    if (rand < 333) { Bass1G.Play(); lastNotePlayed = Note.G; }
                    else if (rand < 666) { Bass1B.Play(); lastNotePlayed = Note.B;  }
                    else { Bass1D.Play(); lastNotePlayed = Note.D; }
                    break;
            }
        }


    }
    /// <summary>
    /// Same choice as PlayBass1, played on the bank 2 sources, which SetVolume sets 0.25 lower.
    /// </summary>
    void PlayBass2()
    {
        if (timeTillAnotherNote > 0f)
        {
            switch (lastNotePlayed)
            {
                case Note.A: Bass2A.Play(); break;
                case Note.B: Bass2B.Play(); break;
                case Note.C: Bass2C.Play(); break;
                case Note.D: Bass2D.Play(); break;
                case Note.E: Bass2E.Play(); break;
                case Note.F: Bass2F.Play(); break;
                case Note.G: Bass2G.Play(); break;
            }
        }
        else
        {
            int rand = Random.Range(0, 1000);
            switch (toneState)
            {
                case ToneState.A: Bass2A.Play(); lastNotePlayed = Note.A; break;
                case ToneState.B: Bass2B.Play(); lastNotePlayed = Note.B; break;
                case ToneState.C: Bass2C.Play(); lastNotePlayed = Note.C; break;
                case ToneState.D: Bass2D.Play(); lastNotePlayed = Note.D; break;
                case ToneState.E: Bass2E.Play(); lastNotePlayed = Note.E; break;
                case ToneState.F: Bass2F.Play(); lastNotePlayed = Note.F; break;
                case ToneState.G: Bass2G.Play(); lastNotePlayed = Note.G; break;
                case ToneState.Random:
                    if (rand < 400) { Bass2A.Play(); lastNotePlayed = Note.A; }
                    else if (rand < 500) { Bass2B.Play(); lastNotePlayed = Note.B; }
                    else if (rand < 600) { Bass2C.Play(); lastNotePlayed = Note.C; }
                    else if (rand < 700) { Bass2D.Play(); lastNotePlayed = Note.D; }
                    else if (rand < 800) { Bass2E.Play(); lastNotePlayed = Note.E; }
                    else if (rand < 900) { Bass2F.Play(); lastNotePlayed = Note.F; }
                    else { Bass2G.Play(); lastNotePlayed = Note.G; }
                    break;

                //arpegio for the A tone position, for all major and minor chords
                case ToneState.AArpegio:
                    if (rand < 333) { Bass2A.Play(); lastNotePlayed = Note.A; }
                    else if (rand < 666) { Bass2C.Play(); lastNotePlayed = Note.C; }
                    else { Bass2E.Play(); lastNotePlayed = Note.E; }
                    break;
                case ToneState.BArpegio:
                    if (rand < 333) { Bass2B.Play(); lastNotePlayed = Note.B; }
                    else if (rand < 666) { Bass2D.Play(); lastNotePlayed = Note.D; }
                    else { Bass2F.Play(); lastNotePlayed = Note.F; }
                    break;
                case ToneState.CArpegio:
                    if (rand < 333) { Bass2C.Play(); lastNotePlayed = Note.C; }
                    else if (rand < 666) { Bass2E.Play(); lastNotePlayed = Note.E; }
                    else { Bass2G.Play(); lastNotePlayed = Note.G; }
                    break;
                case ToneState.DArpegio:
                    if (rand < 333) { Bass2D.Play(); lastNotePlayed = Note.D; }
                    else if (rand < 666) { Bass2F.Play(); lastNotePlayed = Note.F; }
                    else { Bass2A.Play(); lastNotePlayed = Note.A; }
                    break;
                case ToneState.EArpegio:
                    if (rand < 333) { Bass2E.Play(); lastNotePlayed = Note.E; }
                    else if (rand < 666) { Bass2G.Play(); lastNotePlayed = Note.G; }
                    else { Bass2B.Play(); lastNotePlayed = Note.B; }
                    break;
                case ToneState.FArpegio:
                    if (rand < 333) { Bass2F.Play(); lastNotePlayed = Note.F; }
                    else if (rand < 666) { Bass2A.Play(); lastNotePlayed = Note.A; }
                    else { Bass2C.Play(); lastNotePlayed = Note.C; }
                    break;
                case ToneState.GArpegio:
                    if (rand < 333) { Bass2G.Play(); lastNotePlayed = Note.G; }
                    else if (rand < 666) { Bass2B.Play(); lastNotePlayed = Note.B; }
                    else { Bass2D.Play(); lastNotePlayed = Note.D; }
                    break;
            }
        }
    }

    /// <summary>
    /// Same choice as PlayBass1, played on the bank 3 sources at the full volume.
    /// </summary>
    void PlayBass3()
    {
        if (timeTillAnotherNote > 0f)
        {
            switch (lastNotePlayed)
            {
                case Note.A: Bass3A.Play(); break;
                case Note.B: Bass3B.Play(); break;
                case Note.C: Bass3C.Play(); break;
                case Note.D: Bass3D.Play(); break;
                case Note.E: Bass3E.Play(); break;
                case Note.F: Bass3F.Play(); break;
                case Note.G: Bass3G.Play(); break;
            }
        }
        else
        {
            int rand = Random.Range(0, 1000);
            switch (toneState)
            {
                case ToneState.A: Bass3A.Play(); lastNotePlayed = Note.A; break;
                case ToneState.B: Bass3B.Play(); lastNotePlayed = Note.B; break;
                case ToneState.C: Bass3C.Play(); lastNotePlayed = Note.C; break;
                case ToneState.D: Bass3D.Play(); lastNotePlayed = Note.D; break;
                case ToneState.E: Bass3E.Play(); lastNotePlayed = Note.E; break;
                case ToneState.F: Bass3F.Play(); lastNotePlayed = Note.F; break;
                case ToneState.G: Bass3G.Play(); lastNotePlayed = Note.G; break;
                case ToneState.Random:
                    if (rand < 400) { Bass3A.Play(); lastNotePlayed = Note.A; }
                    else if (rand < 500) { Bass3B.Play(); lastNotePlayed = Note.B; }
                    else if (rand < 600) { Bass3C.Play(); lastNotePlayed = Note.C; }
                    else if (rand < 700) { Bass3D.Play(); lastNotePlayed = Note.D; }
                    else if (rand < 800) { Bass3E.Play(); lastNotePlayed = Note.E; }
                    else if (rand < 900) { Bass3F.Play(); lastNotePlayed = Note.F; }
                    else { Bass3G.Play(); lastNotePlayed = Note.G; }
                    break;

                //arpegio for the A tone position, for all major and minor chords
                case ToneState.AArpegio:
                    if (rand < 333) { Bass3A.Play(); lastNotePlayed = Note.A; }
                    else if (rand < 666) { Bass3C.Play(); lastNotePlayed = Note.C; }
                    else { Bass3E.Play(); lastNotePlayed = Note.E; }
                    break;
                case ToneState.BArpegio:
                    if (rand < 333) { Bass3B.Play(); lastNotePlayed = Note.B; }
                    else if (rand < 666) { Bass3D.Play(); lastNotePlayed = Note.D; }
                    else { Bass3F.Play(); lastNotePlayed = Note.F; }
                    break;
                case ToneState.CArpegio:
                    if (rand < 333) { Bass3C.Play(); lastNotePlayed = Note.C; }
                    else if (rand < 666) { Bass3E.Play(); lastNotePlayed = Note.E; }
                    else { Bass3G.Play(); lastNotePlayed = Note.G; }
                    break;
                case ToneState.DArpegio:
                    if (rand < 333) { Bass3D.Play(); lastNotePlayed = Note.D; }
                    else if (rand < 666) { Bass3F.Play(); lastNotePlayed = Note.F; }
                    else { Bass3A.Play(); lastNotePlayed = Note.A; }
                    break;
                case ToneState.EArpegio:
                    if (rand < 333) { Bass3E.Play(); lastNotePlayed = Note.E; }
                    else if (rand < 666) { Bass3G.Play(); lastNotePlayed = Note.G; }
                    else { Bass3B.Play(); lastNotePlayed = Note.B; }
                    break;
                case ToneState.FArpegio:
                    if (rand < 333) { Bass3F.Play(); lastNotePlayed = Note.F; }
                    else if (rand < 666) { Bass3A.Play(); lastNotePlayed = Note.A; }
                    else { Bass3C.Play(); lastNotePlayed = Note.C; }
                    break;
                case ToneState.GArpegio:
                    if (rand < 333) { Bass3G.Play(); lastNotePlayed = Note.G; }
                    else if (rand < 666) { Bass3B.Play(); lastNotePlayed = Note.B; }
                    else { Bass3D.Play(); lastNotePlayed = Note.D; }
                    break;
            }
        }
    }

    /// <summary>
    /// Banks 1 and 3, both cymbals and the soft tone get _volume unchanged. Bank 2 gets _volume
    /// minus 0.25, floored at zero: 0.6 gives 0.35, and 0.2 gives 0 rather than -0.05.
    /// </summary>
    void SetVolume(float _volume)
    {
        Bass1A.volume = _volume;
        Bass1B.volume = _volume;
        Bass1C.volume = _volume;
        Bass1D.volume = _volume;
        Bass1E.volume = _volume;
        Bass1F.volume = _volume;
        Bass1G.volume = _volume;

        // An input of exactly 0.25 takes the else branch, which also gives zero, so the two
        // branches meet without a gap.
        if (_volume - 0.25f > 0f)
        {
            Bass2A.volume = _volume - 0.25f;
            Bass2B.volume = _volume - 0.25f;
            Bass2C.volume = _volume - 0.25f;
            Bass2D.volume = _volume - 0.25f;
            Bass2E.volume = _volume - 0.25f;
            Bass2F.volume = _volume - 0.25f;
            Bass2G.volume = _volume - 0.25f;
        }
        else
        {
            Bass2A.volume = 0f;
            Bass2B.volume = 0f;
            Bass2C.volume = 0f;
            Bass2D.volume = 0f;
            Bass2E.volume = 0f;
            Bass2F.volume = 0f;
            Bass2G.volume = 0f;
        }

        Bass3A.volume = _volume;
        Bass3B.volume = _volume;
        Bass3C.volume = _volume;
        Bass3D.volume = _volume;
        Bass3E.volume = _volume;
        Bass3F.volume = _volume;
        Bass3G.volume = _volume;

        crashCymbal.volume = _volume;
        reverseCrashCymbal.volume = _volume;
        softTone.volume = _volume;
    }
}
