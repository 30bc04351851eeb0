/*
 * Finds the object named GameManager in Awake and caches seven components from it, which the
 * getters below hand out. Filling the cache in Awake means callers using the getters from Start,
 * as GamePlayManager does, get filled references.
 */
using UnityEngine;

public class GameSceneComponentPool : MonoBehaviour 
{
    private GamePlayManager _gamePlayMgr;
    private NotesMover _notesMover;
    private ExpressionController _expressCtrl;
    private MotionController _motionCtrl;
    private GirlReactionManager _girlReactMgr;
    private iTweenCameraManager _iTweenCamera;
    private MensManager _mensMgr;

    void Awake () 
    {
        // Each line repeats GameObject.Find by name. If no active object is named GameManager,
        // Find returns null and this throws. If the object lacks one of the components, the
        // matching getter returns null.
        _gamePlayMgr = GameObject.Find("GameManager").GetComponent<GamePlayManager>();
        _notesMover = GameObject.Find("GameManager").GetComponent<NotesMover>();
        _expressCtrl = GameObject.Find("GameManager").GetComponent<ExpressionController>();
        _motionCtrl = GameObject.Find("GameManager").GetComponent<MotionController>();
        _girlReactMgr = GameObject.Find("GameManager").GetComponent<GirlReactionManager>();
        _iTweenCamera = GameObject.Find("GameManager").GetComponent<iTweenCameraManager>();
        _mensMgr = GameObject.Find("GameManager").GetComponent<MensManager>();
    }

    void Start ()
    {
    }

    void Update ()
    {
    }

    public GamePlayManager GetInstance_GamePlayManager()
    {
        return _gamePlayMgr;
    }

    public NotesMover GetInstance_NotesMover()
    {
        return _notesMover;
    }

    public ExpressionController GetInstance_ExpressionController()
    {
        return _expressCtrl;
    }

    public MotionController GetInstance_MotionController()
    {
        return _motionCtrl;
    }

    public GirlReactionManager GetInstance_GirlReactionManager()
    {
        return _girlReactMgr;
    }

    public iTweenCameraManager GetInstance_iTweenCameraManager()
    {
        return _iTweenCamera;
    }

    public MensManager GetInstance_MensManager()
    {
        return _mensMgr;
    }
}
