using UnityEngine;

/// <summary>
/// Keeps the hint step, saved in PlayerPrefs "HintCt", and gives the hint text for it. Each step is set
/// once the step before it is done, so the text points to what to do next.
/// </summary>
public class HintManager : MonoBehaviour {

	// 現在のヒント番号
	private int hintCt = 0;

	// ヒント文（番号順）
	private string[] hintTexts = new string[18] {
		"下のキャビネットの引き出しを調べてみよう。",
		"手に入れた駒をチェス盤に置いて、駒を並べ替えてみよう。",
		"銀のナイフはカトラリーの皿に置けそうだ。並び順のヒントを探そう。",
		"開いた戸棚の中の皿を回してみよう。",
		"ガラスケースのボタンを押してみよう。押す回数が大切だ。",
		"ペンダントトップをよく調べてみよう。はまりそうな場所がある。",
		"オルゴールのボタンを回して、正しい模様にしてみよう。",
		"パイプを詳しく調べてみよう。",
		"鍵のパーツと何かを組み合わせて、鍵を使える場所を探そう。",
		"像を回してみよう。回す順番と向きがあるようだ。",
		"本棚の奥の部屋を調べて、見つけた駒をチェス盤に置いてみよう。",
		"ネジがはまりそうな場所を探そう。",
		"時計の針を正しい時刻に合わせてみよう。",
		"小さな鍵で開けられるものを探そう。",
		"蓄音機の中のダイヤルを合わせてみよう。",
		"キングをチェス盤に置いて、駒を並べ替えてみよう。",
		"金色のキングをよく調べてみよう。",
		"鍵を選んで、ドアを開けよう。"
	};

	// ヒント番号を設定して保存する
	public void setHintCt( int ct ) {
		hintCt = ct;
		PlayerPrefs.SetInt("HintCt", hintCt);
	}

	// 現在のヒント文を取得
	public string getHintText() {
		return hintTexts[hintCt];
	}
}
