/*
 * Moves the object sideways by one lane at a time in a bonus level. A one-finger swipe, or the
 * public direction field checked in FixedUpdate, calls PaLabi or PaKreisi. These record the start
 * position and end time and set _kustiba. Update then slides the object along x at 30 units per
 * second until the end time and snaps it to exactly 15 units from where it started. _parbaude
 * tracks the lane offset and _once blocks new moves until the current slide ends. Sliding stops
 * once TimeCounter.win is 1.
 */
using UnityEngine;
[System.Serializable]
public class Kustiba_ezim_bonuss_vasara : MonoBehaviour
{
    private Transform _myTransform;
    private bool _canStrafe;
    private bool _pogapiespiesta;
    public Vector3 gyro;
    public float tiltsides;
    public float tiltupdown;
    public float lasttiltsides;
    public float lasttiltupdown;
    public int tilt;
    public Vector3 newVelocity;
    public int direction;
    private float _inputsides;
    private float _moveTime;
    public static int lastScore;
    private bool _isMoving;
    private int _once;
    private int _kustiba;

    private float _endTime;

    private Vector3 _originalPosition;

    /// <summary>
    /// A 0.5 s slide at 30 units per second covers 0.5 × 30 = 15 units, the same distance the end
    /// snap uses.
    /// </summary>
    public Kustiba_ezim_bonuss_vasara()
    {
        _canStrafe = true;
        _moveTime = 0.5f;
    }

    private int _parbaude;

    public virtual void Awake()
    {
        _myTransform = transform;
    }

    public virtual void Start()
    {
        // Keeps the score at level start; Skersliem_vasara_easy writes it back to
        // score_system.totalScore when the run is lost.
        lastScore = score_system.totalScore;
        animation.wrapMode = WrapMode.Loop;
        animation["right"].wrapMode = WrapMode.ClampForever;
        animation["left"].wrapMode = WrapMode.ClampForever;
        animation.Play("forward");
        _parbaude = 0;
        ezis_collision.startcolisions = 1;
        bomb_collision.lost = 0;

        gumija_control2.hHog = 1;
    }

    public virtual void Update()
    {
        if (TimeCounter.win == 1)
        {
            animation.CrossFade("idle");
        }

        // _kustiba 1 slides toward negative x, 2 toward positive x, and 0 means no slide is in
        // progress.
        if (_kustiba == 1 && TimeCounter.win != 1)
        {
            _myTransform.position = _myTransform.position = new Vector3(_myTransform.position.x - Time.deltaTime*30, _myTransform.position.y, _myTransform.position.z);
            if (Time.time > _endTime)
            {
                _isMoving = false;
                // Snapping to the start minus 15 removes frame-time error, so a slide from x 0
                // always ends at x -15.
                _myTransform.position = _myTransform.position = new Vector3(_originalPosition.x - 15, _myTransform.position.y, _myTransform.position.z);
                // Clearing _once here lets the next swipe or direction request start a new slide.
                _once = 0;
                _kustiba = 0;
            }
        }
        else if (_kustiba == 2 && TimeCounter.win != 1)
        {
            _myTransform.position = _myTransform.position = new Vector3(_myTransform.position.x + Time.deltaTime*30, _myTransform.position.y, _myTransform.position.z);
            if (Time.time > _endTime)
            {
                _isMoving = false;
                _myTransform.position = _myTransform.position = new Vector3(_originalPosition.x + 15, _myTransform.position.y, _myTransform.position.z);
                _once = 0;
                _kustiba = 0;
            }
        }

        if (iPhoneInput.touchCount == 1)
        {
            var touch = iPhoneInput.GetTouch(0);
            // Only the x part of this frame's finger movement is used; positive x goes through
            // PaLabi, negative through PaKreisi.
            var swipe = new Vector3(touch.deltaPosition.x, -touch.deltaPosition.y, 0);
            if (touch.phase == iPhoneTouchPhase.Moved)
            {
                // _parbaude starts at 0, PaLabi lowers it and PaKreisi raises it, so these limits
                // keep it within -1..1: at most one lane either side.
                if (swipe.x > 0 && _once == 0 && _parbaude > -1)
                {
                    _once = 1;
                    PaLabi();
                }

                if (swipe.x < 0 && _once == 0 && _parbaude < 1)
                {
                    _once = 1;
                    PaKreisi();
                }
            }
        }
        else
        {
            if (TimeCounter.win != 1)
                animation.CrossFade("forward");
        }
    }

    public virtual void FixedUpdate()
    {
        // direction 1 acts as a left move and 2 as a right move, only after the current slide's
        // end time and within the lane limit; it is then reset to 0.
        if (direction == 1 && _parbaude < 1 && Time.time > _endTime)
        {
            direction = 0;
            _once = 1;
            PaKreisi();
        }
        else if (direction == 2 && _parbaude > -1 && Time.time > _endTime)
        {
            direction = 0;
            _once = 1;
            PaLabi();
        }
    }

    public virtual System.Collections.IEnumerator settilting()
    {
        yield return new WaitForSeconds(0.2f);
        tilt = 0;
    }

    public virtual void PaLabi()
    {
        _parbaude--;
        _endTime = Time.time + _moveTime;
        _isMoving = true;
        // The start position is kept so the end snap in Update is measured from where this slide
        // began.
        _originalPosition = _myTransform.position;
        _kustiba = 2;
    }

    public virtual void PaKreisi()
    {
        _parbaude++;
        _endTime = Time.time + _moveTime;
        _isMoving = true;
        _originalPosition = _myTransform.position;
        _kustiba = 1;
    }
}
