using UnityEngine;

/// <summary>
/// The run's controller: its status (ready, running, paused, over), the hero's status, and the
/// swipe input that steers the hero. MapController starts the hero once the first pieces are laid
/// (HeroController.InitHero -> HeroMoveController.InitHeroController -> PlayHeroRun); the camera
/// intro ends with StartCountDown, and the countdown's end unpauses the run. While the run goes
/// on it counts the hero's forward travel, in metres (a unit of the track), into the session's
/// PlayDistance and DistanceAchieveIndex (reported to the distance achievements and quests when
/// the run is left).
/// </summary>
public class GamePlay : MonoBehaviour
{
    public static GamePlay main;

    public GameStatusEnum gameStatus = GameStatusEnum.Ready;
    public GamePerformanceEnum gamePerformance = GamePerformanceEnum.Normal;

    private HeroStatus heroStatus = HeroStatus.IDLE;
    private float startTime;
    // Forward travel not yet counted (less than a metre), and where the hero was last frame.
    private float distance;
    private Vector3 lastHeroPosition;

    void Awake()
    {
        main = this;
    }

    void Update()
    {
        PlayerSession session = PlayerSession.getInstance();
        Vector3 heroPosition = session.heroController.transform.position;
        if (gameStatus == GameStatusEnum.Start)
        {
            distance += Vector3.Dot(heroPosition - lastHeroPosition, session.heroMoveController.moveDirection);
            int metres = (int)distance;
            if (metres > 0)
            {
                distance -= metres;
                session.PlayDistance += metres;
                session.DistanceAchieveIndex += metres;
            }
        }
        lastHeroPosition = heroPosition;
    }

    void OnEnable()
    {
        EasyTouch.On_SwipeEnd += SwipeEnd;
    }

    void OnDisable()
    {
        EasyTouch.On_SwipeEnd -= SwipeEnd;
    }

    void OnDestroy()
    {
        EasyTouch.On_SwipeEnd -= SwipeEnd;
    }

    /// <summary>
    /// One move per swipe: left and right change lane, up jumps, down slides.
    /// </summary>
    private void SwipeEnd(Gesture gesture)
    {
        if (gameStatus != GameStatusEnum.Start)
        {
            return;
        }
        HeroMoveController heroMoveController = PlayerSession.getInstance().heroMoveController;
        switch (gesture.swipe)
        {
            case EasyTouch.SwipeType.Left:
                heroMoveController.turnLeft();
                break;
            case EasyTouch.SwipeType.Right:
                heroMoveController.turnRight();
                break;
            case EasyTouch.SwipeType.Up:
                heroMoveController.playJump();
                break;
            case EasyTouch.SwipeType.Down:
                heroMoveController.playDown();
                break;
        }
    }

    /// <summary>
    /// Sets the hero running: at the start of a run and after a revive.
    /// </summary>
    public void PlayHeroRun()
    {
        if (gameStatus == GameStatusEnum.Ready)
        {
            startTime = Time.time;
        }
        gameStatus = GameStatusEnum.Start;
        setHeroStarus(HeroStatus.RUN);
        PlayerSession.getInstance().heroMoveController.MoveStart();
    }

    /// <summary>
    /// End of the intro: the play panel shows and the run waits, paused, for its 3-2-1 countdown,
    /// whose end calls GamePause(false).
    /// </summary>
    public void StartCountDown()
    {
        GamePause(true);
        GamePlayPanelController.getInstance().ShowPanel(GamePlayPanelController.GamePlayUIPanelEnum.GamePlayPanel);
        GamePlayPanelController.getInstance().StartCountDown();
    }

    public void GamePause(bool isPause)
    {
        if (isPause)
        {
            gameStatus = GameStatusEnum.Pause;
            Time.timeScale = 0f;
        }
        else
        {
            gameStatus = GameStatusEnum.Start;
            Time.timeScale = 1f;
        }
    }

    public void GameOver()
    {
        gameStatus = GameStatusEnum.GameOver;
        setHeroStarus(HeroStatus.DEAD);
    }

    public void ActivityOver()
    {
        gameStatus = GameStatusEnum.GameOver;
    }

    public HeroStatus getHeroStarus()
    {
        return heroStatus;
    }

    public void setHeroStarus(HeroStatus status)
    {
        heroStatus = status;
    }

    /// <summary>
    /// Seconds since the run started.
    /// </summary>
    public int bossLevelGameTime()
    {
        return (int)(Time.time - startTime);
    }
}
