/*
 * Shows one shared blocking overlay while any caller holds a key on it. The static methods send a
 * `BLOCK_NET` event, and each enabled instance handles it in `OnBlock`. `OnBlock` adds or removes
 * the key in a set, so the overlay stays up until every key is released. The fade-in plays only
 * when the first key arrives.
 */
using System.Collections.Generic;
using valvanor.log;
using UnityEngine;

public class NetSyncBlocker : MonoBehaviour {
    struct BlockInfo {
        public object key;
        public bool visible;
        public Color color;
    }
    public static readonly Color DP = Color.green;
    public static readonly Loggerx log = LogManager.GetLogger(typeof(NetSyncBlocker));
    public const string BLOCK_NET = "block.net";
    public GameObject ui;
    public UIWidget widget;
    public TweenAlpha alpha;
    public float startDelay = 0.2f;
    public float battleStartDelay = 1f;
    /// <summary>
    /// A key shown twice is stored once, so a single hide releases it.
    /// </summary>
    private HashSet<object> keys = new HashSet<object> ();

    private void OnBlock(object data) {
        var info = (BlockInfo)data;
        // A null key, as sent by `Clear` or by `Hide` with no argument, drops every key and hides
        // the overlay at once.
        if (info.key == null) {
            keys.Clear();
            ui.SetActive(false);
        } else if (info.visible) {
            ShowBlocker(info.key, info.color);
        } else {
            HideBlocker(info.key);
        }
    }

    void OnEnable() {
        EventComponent.RegisterListener(BLOCK_NET, OnBlock);
    }

    void OnDisable() {
        EventComponent.DeregisterListener(BLOCK_NET, OnBlock);
    }

    void ShowBlocker(object key, Color c) {
        log.Debug("NetSync +{0}", key);
        // Only the first key restarts the fade; later keys just update the color.
        var show = keys.Count == 0; 
        keys.Add(key);
        ui.SetActive(true);
        widget.color = c;
        if (show) {
            // In the battle scene the fade waits `battleStartDelay`; in other scenes it waits
            // `startDelay`.
            alpha.delay = SceneStack.GetCurrentScene() == "battle"? battleStartDelay : startDelay;
            // reset sprite to allow smooth animation
            alpha.ResetToBeginning();
            alpha.PlayForward();
        }
    }

    void HideBlocker(object key) {
        log.Debug("NetSync -{0}", key);

        keys.Remove(key);
        if (keys.IsEmpty()) {
            ui.SetActive(false);
            log.Info("NetSync Off");
        }
    }

    public bool IsVisible() {
        // Reports false while an inactive parent hides the overlay.
        return ui.activeInHierarchy;
    }

    public static void SetVisible(object key, bool visible) {
        if (visible) {
            Show(key);
        } else {
            Hide(key);
        }
    }

    public static void Show(object k) {
        Show(k, Color.white);
    }

    public static void ShowDP(object k) {
        EventComponent.SendEvent(NetSyncBlocker.BLOCK_NET, new BlockInfo() {
            key = k, visible = true, color = DP
        });
    }

    public static void Show(object k, Color c) {
        EventComponent.SendEvent(NetSyncBlocker.BLOCK_NET, new BlockInfo() {
            key = k, visible = true, color = c
        });
    }

    public static void Hide(object k = null) {
        EventComponent.SendEvent(NetSyncBlocker.BLOCK_NET, new BlockInfo() {
            key= k
        });
    }

    public static void Clear() {
        EventComponent.SendEvent(NetSyncBlocker.BLOCK_NET, new BlockInfo());
    }
}
