/*
 * Turns the attached object toward a target each frame while holding its local position at the
 * value recorded in Start. With isLookAt on and isLookAtMe off, it faces lookAtDefaultTarget,
 * either snapping when isBone is set or easing via SmoothDampAngle over minimumTimeToReachTarget.
 * With isLookAtMe on, it eases toward lookAtMeTarget with a fixed 0.1 second smoothing time. The
 * public methods only flip the two flags, except LookAtMe, which also turns one step at once. Only
 * world pitch and yaw change; roll is kept.
 */
using UnityEngine;

public class LookAtController : MonoBehaviour {

    [SerializeField]
    private GameObject lookAtDefaultTarget;              // 見つめる対象のターゲット設定
    
    [SerializeField]
    private GameObject lookAtMeTarget;              // こっちこっち、というときの参照先

    public bool isBone;

    public float lookSpeed;         // 見つめに切り替わる速度
    public float returnSpeed;         // 扉にに戻る速度

    public bool isLookAt;               // 初期動作での見つめ動作を行うか
    public bool isLookAtMe;             // カメラを見つめるかどうか

    public float maximumRotateSpeed;            // ターゲットを見つめる時の最大値
    public float minimumTimeToReachTarget;      // ターゲットに完全に見つめ終わるまでの時間(小さいほど直ぐにみつめるようになる)

    /// <summary>
    /// Both damped paths share these velocities, so switching between the default target and
    /// lookAtMeTarget carries the current angular speed over instead of restarting from zero.
    /// </summary>
    private float _velocity_X;              // 見つめ時の加速度X
    private float _velocity_Y;              // 見つめ時の加速度Y

    private Vector3 _defaultPos;            // 標準位置
    private Quaternion _defaultRot;         // 回転量

    private GameObject self;                // 自分
    	
	// 初期化
	void Start () {

        this.self = this.gameObject;
        this._defaultPos = this.self.transform.localPosition;            // 元の位置と回転量を記録する
        this._defaultRot = this.self.transform.localRotation;
	}
	
	// アップデートです
	void Update () {

        // Reapplied every frame, so anything else that moves this object's local position is
        // undone.
        this.self.transform.localPosition = _defaultPos;
        
        // ターゲットを見つめる
	    // もし、なにがターゲットかを切り替えたい場合は、ターゲットを直接includeしてもらう形になる
        if (this.isLookAt && !this.isLookAtMe)        
        {
            if (isBone) this.doNoLookingBone();
            else this.doNoLooking();

            
        }
        else if (isLookAtMe)
        {
            // Reached whenever isLookAtMe is on, whatever isLookAt holds. With both flags off,
            // nothing rotates and the last orientation stays.
            LookAtMe();
        }

	    
	}

    void doLooking(GameObject target)
    {
        // クォータニオンを回す正定方法
        var rot_goal = Quaternion.LookRotation(target.transform.position - this.self.transform.position).eulerAngles;      // 向く方向
        var now = this.self.transform.rotation.eulerAngles;        // 現在の向いてる方向

        // SmoothDampAngle takes the short way around 360, so easing from 350 to 10 degrees moves
        // through +20 rather than −340.
        this.self.transform.rotation = Quaternion.Euler(
            Mathf.SmoothDampAngle(now.x, rot_goal.x, ref this._velocity_X, 0.1f), //前回の値、移動値、加速度、更新され続ける値
            Mathf.SmoothDampAngle(now.y, rot_goal.y, ref this._velocity_Y, 0.1f),
            now.z);
        
        // メモ：クォータニオンは、ベクトルに置き換えるとわかりやすい
    }


    void doNoLooking()
    {
        // こちらは、Boneオブジェクトのついていない、頭を移動させる場合の挙動である
        var rot_goal = Quaternion.LookRotation(lookAtDefaultTarget.transform.position - this.self.transform.position).eulerAngles;      // 向く方向
        var now = this.self.transform.rotation.eulerAngles;                                                                             // 現在の向いてる方向

        this.self.transform.rotation = Quaternion.Euler(
            Mathf.SmoothDampAngle(now.x, rot_goal.x, ref this._velocity_X, this.minimumTimeToReachTarget), //前回の値、移動値、加速度、更新され続ける値
            Mathf.SmoothDampAngle(now.y, rot_goal.y, ref this._velocity_Y, this.minimumTimeToReachTarget),
            now.z);

    }

    // こちらは、Boneで動かすバージョンである
    void doNoLookingBone()
    {
        var rot_goal = Quaternion.LookRotation(lookAtDefaultTarget.transform.position - this.self.transform.position).eulerAngles;      // 向く方向
        var now = this.self.transform.rotation.eulerAngles;                                                                             // 現在の向いてる方向

        // Snaps straight to the goal angles with no damping; they are world angles, as is now.
        this.self.transform.eulerAngles = new Vector3(rot_goal.x, rot_goal.y, now.z);

    }

    // 特定のオブジェクトの方向を見つめる
    void doLookingBone(GameObject target)
    {
        // 目線を特定のオブジェクトに声を区

        var rot_goal = Quaternion.LookRotation(target.transform.position - this.self.transform.position).eulerAngles;      // 向く方向
        var now = this.self.transform.rotation.eulerAngles;        // 現在の向いてる方向

        // Same snap as doNoLookingBone, but toward the given target and without damping.
        this.self.transform.eulerAngles = new Vector3(rot_goal.x, rot_goal.y, now.z);
    }

    // カメラを見つめるかどうかを取得する
    public bool GetLookMe()
    {
        return this.isLookAtMe;
    }


    public bool IsLookAtAllNone()
    {
        // True only when both flags are off.
        return (!isLookAt && !isLookAtMe);
    }


    public void LookAtMe()
    {
        this.isLookAt = true;
        this.isLookAtMe = true;
        // Update calls this each frame while isLookAtMe is on. A single outside call turns one
        // step and sets the flags so that Update keeps going.
        this.doLooking(this.lookAtMeTarget);            // 見つめる挙動へ変更する
    }

    // デフォルトのターゲット(オブジェクト名に与えられたもの)を見つめる挙動をさせる
    public void LookAtDefault()
    {
        this.isLookAt = true;
        this.isLookAtMe = false;
    }

    // 視線挙動を有効化する
    public void LookAt_ON()
    {
        // Leaves isLookAtMe unchanged, so if it is on, the camera target still takes precedence.
        this.isLookAt = true;
    }

    // 視線挙動すべてをOFFにする
    public void LookAtAllNone()
    {
        this.isLookAt = false;
        this.isLookAtMe = false;
    }
    
    public void ReturnSoon()
    {
    }

    public void NoticeSoon()
    {
    }

}
