using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public static class ScreenshotCaptor
{
    public static IEnumerator Capture(string imageName = "image.png", System.Action callback = null)
    {
        // 画像の保存先と名前を指定
        string imagePath = imageName; // Unity Editor
        // A phone saves the screenshot under persistentDataPath, the editor and a desktop build
        // beside the working folder; the wait loop below polls that path.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            imagePath = Path.Combine(Application.persistentDataPath, imageName);

        // 同名の画像が存在する場合は削除
        File.Delete(imagePath);

        // スクリーンショット撮影
        Application.CaptureScreenshot(imageName);

        // 画像保存待機
        float latency = 0.0f;
        float latencyLimit = 2.0f; // 例外保護：上限秒数
        // This waits about 2 seconds of frame time at most. The callback runs whether or not the
        // file appeared.
        while (latency < latencyLimit)
        {
            // 画像保存されたら、待機終了
            if (File.Exists(imagePath))
            {
                break;
            }

            // 待機時間の更新
            latency += Time.deltaTime;

            // フレーム待機
            yield return null;
        }

        // 警告　デバッグの出力
        if (latency >= latencyLimit)
        {
            Debug.LogWarning("待機時間が上限に達しました！正常にスクリーンショットが保存できていません！");
        }

        if (callback != null)
        {
            callback();
        }
    }
}
