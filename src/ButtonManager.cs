using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// ボタン管理クラス
/// </summary>
public class ButtonManager : MonoBehaviour
{
    /// <summary>
    /// The loading canvas and loading bar must be assigned, because Start and StartLoading use them
    /// with no null check.
    /// </summary>
    [SerializeField] GameObject _canvasLoading;
    [SerializeField] Text _loadingMessage;
    [SerializeField] Slider _loadingBar;
    [SerializeField] GameObject _panelGroup;

    /// <summary>
    /// StartLoading sets this, and each later scene change replaces it.
    /// </summary>
    private AsyncOperation _async;

    void Start()
    {
        // The panel group is optional here, but OpenPanelGroup and ClosePanelGroup need it
        // assigned.
        if(_panelGroup != null)
        {
            ClosePanelGroup();
        }
        
        // The loading screen stays hidden until a scene change starts.
        _canvasLoading.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// ローディング画面表示
    /// </summary>
    private void ShowLoadingCanvas()
    {
        _canvasLoading.SetActive(true);
    }

    /// <summary>
    /// ドレスルームへ移動
    /// </summary>
    public void GoToDressRoom()
    {
        // Each scene name must match a scene that is in the build, or LoadSceneAsync cannot find
        // it.
        StartCoroutine(StartLoading("DressRoom"));
    }

    /// <summary>
    /// ワークスペースへ移動
    /// </summary>
    public void GoToWorkSpace()
    {
        StartCoroutine(StartLoading("WorkSpace"));
    }

    /// <summary>
    /// フォトスペースへ移動
    /// </summary>
    public void GoToPhotoSpace()
    {
        StartCoroutine(StartLoading("PhotoSpace"));
    }

    /// <summary>
    /// フォトスペース（街）へ移動
    /// </summary>
    public void GoToPhotoSpace_Town()
    {
        StartCoroutine(StartLoading("PhotoSpace_Town"));
    }

    /// <summary>
    /// バトルスペースへ移動
    /// </summary>
    public void GoToBattleSpace()
    {
        StartCoroutine(StartLoading("BattleSpace"));
    }

    /// <summary>
    /// ターゲット選択シーンへ移動
    /// </summary>
    public void GoToSelectTarget()
    {
        StartCoroutine(StartLoading("SelectTarget"));
    }

    /// <summary>
    /// マイルームへ移動
    /// </summary>
    public void GoToMyClosetRoom()
    {
        StartCoroutine(StartLoading("MyRoom"));
    }

    /// <summary>
    /// ショッピングモールへ移動
    /// </summary>
    public void GoToShop()
    {
        StartCoroutine(StartLoading("Shop_Multi"));
    }

    /// <summary>
    /// 美容室へ移動
    /// </summary>
    public void GoToSalon()
    {
        StartCoroutine(StartLoading("Salon"));
    }

    /// <summary>
    /// 運転画面テスト用
    /// </summary>
    public void GoToTest()
    {
        StartCoroutine(StartLoading("DriveTest"));
    }

    /// <summary>
    /// タイトルへ移動
    /// </summary>
    public void GoToTitle()
    {
        StartCoroutine(StartLoading("title"));
    }

    /// <summary>
    /// SNS運営へ移動
    /// </summary>
    public void GoToSNS()
    {
        StartCoroutine(StartLoading("SNS"));
    }

    /// <summary>
    /// パネルグループを開く
    /// </summary>
    public void OpenPanelGroup()
    {
        _panelGroup.SetActive(true);
    }

    /// <summary>
    /// パネルグループを閉じる
    /// </summary>
    public void ClosePanelGroup()
    {
        _panelGroup.SetActive(false);
    }

    /// <summary>
    /// ゲームから退出する
    /// </summary>
    public void GameQuit()
    {
        Application.Quit();
    }

    /// <summary>
    /// ローディングを開始する
    /// </summary>
    /// <param name="sceneName"></param>
    /// <returns></returns>
    IEnumerator StartLoading(string sceneName)
    {
        ShowLoadingCanvas();

        // The one-second wait shows the loading screen even when the scene loads quickly. While
        // activation is held back, progress stops at 0.9 rather than 1, so the loop below waits
        // for 0.9. The bar fills from 0 to 0.9 and then jumps to 1.
        yield return new WaitForSeconds(1f);

        // シーンを読み込む
        _async = SceneManager.LoadSceneAsync(sceneName);

        // シーンの読み込みが完了しても次のシーンへ移行しないようにする
        _async.allowSceneActivation = false;

        // シーンの読み込みが完了するまで処理を進ませない
        while (_async.progress < 0.9f)
        {
            // プログレスバーに現在の進捗状況を出す
            _loadingBar.value = _async.progress;

            // シーンの読み込みが完了するまで待機する
            yield return 0;
        }

        //スライダーの値を最大値へ設定
        _loadingBar.value = 1f;

        // シーンの読み込みが完了したら次のシーンへ移行するようにする
        _async.allowSceneActivation = true;

        // 次のシーンへ移行
        yield return _async;
    }
}
