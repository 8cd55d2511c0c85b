/*
 * Holds a battle's whole state as static arrays on one MonoBehaviour, plus the routines that
 * update it between actions. Monsters occupy four lines of ten slots, numbered line * 10 +
 * position, with per-line data kept in the four-element arrays. Party data uses six slots in party
 * order. The action order is an 80-entry queue of side, actor number and speed, where -1 marks an
 * empty entry. BtlInfoFormat resets everything and rolls monster HP and MP; the upkeep methods
 * tick timers, cancel queued actions, recount and compact monster lines or reorder the party;
 * BtlDBDisp renders the state as debug text.
 */
using System;
using UnityEngine;

// 備考：Btl クラス

public class Btl:MonoBehaviour
{
    #region PRIVATE_STATIC_METHOD
    
    public static string[] MnEncStr = new string[28];

    /// <summary>
    /// モンスターのライン数計算用
    /// </summary>

    public static short MnLine = 0;

    /// <summary>
    /// モンスターＩＤ計算用
    /// </summary>

    public static short[] MnID = new short[4] { -1, -1, -1, -1 };

    /// <summary>
    /// モンスターインデックス計算用
    /// </summary>

    public static short[] MnIx =new short[4] { -1, -1, -1, -1 };

    /// <summary>
    /// モンスターの生存数計算用
    /// </summary>

    public static short[] MnKz = new short[4] { -1, -1, -1, -1 };

    /// <summary>
    /// モンスターの生存数計算用（移動可能者取得用）
    /// </summary>

    public static short[] MnKzMv =new short[4] { -1, -1, -1, -1 };

    /// <summary>
    /// モンスターの識別難易度
    /// </summary>

    public static short[] MnSkNn = new short[4] { -1, -1, -1, -1 };

    /// <summary>
    /// モンスターの識別フラグ
    /// </summary>

    public static short[] MnSkSW = new short[4] { -1, -1, -1, -1 };

    /// <summary>
    /// 変数の保存（戦闘で使うデータ保存用）
    /// </summary>

    public static short bfPtXX = 0;

    /// <summary>
    ///  変数の保存（戦闘で使うデータ保存用）
    /// </summary>

    public static short bfPtYY = 0;

    /// <summary>
    ///  変数の保存（戦闘で使うデータ保存用）
    /// </summary>

    public static short bfPtMk = 0;

    /// <summary>
    /// 変数の保存（モンスター自動召喚イベント用SW）
    /// </summary>

    public static short bfGenSW = 0;

    /// <summary>
    /// 変数の保存（モンスター自動召喚イベント用Ix）
    /// </summary>

    public static short bfGenIx = -1;

    /// <summary>
    /// 敵先制攻撃SW
    /// </summary>

    public static short Sensei = 0;

    /// <summary>
    /// 戦闘戦闘ラウンド数
    /// </summary>

    public static short Round = 0;

    /// <summary>
    /// 戦闘終了後にもらえる経験値
    /// </summary>

    public static int BtGetEP = 0;

    /// <summary>
    /// 戦闘終了後にもらえるゴールド
    /// </summary>

    public static int BtGetGP = 0;

    /// <summary>
    /// モンスターの最大ＨＰ
    /// </summary>

    public static short[] MnMaxHP = new short[40];

    /// <summary>
    /// モンスターの現在ＨＰ
    /// </summary>

    public static short[] MnNowHP = new short[40];

    /// <summary>
    /// モンスターの最大ＭＰ
    /// </summary>

    public static short[] MnMaxMP = new short[40];

    /// <summary>
    /// モンスターの現在ＭＰ
    /// </summary>

    public static short[] MnNowMP = new short[40];

    /// <summary>
    /// モンスターの行動ＩＤ
    /// </summary>
    
    public static short[] MnActID = new short[40];
    
    /// <summary>
    /// モンスターのターゲットＳＷ
    /// </summary>

    public static short[] MnTaiSW = new short[40];

    /// <summary>
    /// モンスターの力移動量
    /// </summary>

    public static short[] MnPowMv = new short[40];

    /// <summary>
    /// モンスターの器用移動量
    /// </summary>

    public static short[] MnDexMv = new short[40];

    /// <summary>
    /// モンスターの素早さ移動量
    /// </summary>

    public static short[] MnQuiMv = new short[40];

    /// <summary>
    /// モンスターの丈夫さ移動量
    /// </summary>

    public static short[] MnDurMv = new short[40];

    /// <summary>
    /// モンスターの生命力移動量
    /// </summary>

    public static short[] MnVitMv = new short[40];

    /// <summary>
    /// モンスターの知力移動量
    /// </summary>

    public static short[] MnIntMv = new short[40];

    /// <summary>
    /// モンスターの魔法力移動量
    /// </summary>

    public static short[] MnMapMv = new short[40];

    /// <summary>
    /// モンスターの信仰心移動量
    /// </summary>

    public static short[] MnFaiMv = new short[40];

    /// <summary>
    /// モンスターの素速さ移動量
    /// </summary>

    public static short[] MnSppMv = new short[40];

    /// <summary>
    /// モンスターの精神力移動量
    /// </summary>

    public static short[] MnMenMv = new short[40];

    /// <summary>
    /// モンスターの運さ移動量
    /// </summary>

    public static short[] MnLucMv = new short[40];

    /// <summary>
    /// モンスターの無属性の攻撃力
    /// </summary>

    public static short[] MnZ01At = new short[40];

    /// <summary>
    /// モンスターの火属性の攻撃力
    /// </summary>

    public static short[] MnZ02At = new short[40];

    /// <summary>
    /// モンスターの水属性の攻撃力
    /// </summary>

    public static short[] MnZ03At = new short[40];

    /// <summary>
    /// モンスターの土属性の攻撃力
    /// </summary>

    public static short[] MnZ04At = new short[40];

    /// <summary>
    /// モンスターの風属性の攻撃力
    /// </summary>

    public static short[] MnZ05At = new short[40];

    /// <summary>
    /// モンスターの光属性の攻撃力
    /// </summary>

    public static short[] MnZ06At = new short[40];

    /// <summary>
    /// モンスターの闇属性の攻撃力
    /// </summary>

    public static short[] MnZ07At = new short[40];

    /// <summary>
    /// モンスターの死属性の攻撃力
    /// </summary>

    public static short[] MnZ08At = new short[40];

    /// <summary>
    /// モンスターの無属性の耐性
    /// </summary>

    public static short[] MnZ01Bre = new short[40];

    /// <summary>
    /// モンスターの火属性の耐性
    /// </summary>

    public static short[] MnZ02Bre = new short[40];

    /// <summary>
    /// モンスターの水属性の耐性
    /// </summary>

    public static short[] MnZ03Bre = new short[40];

    /// <summary>
    /// モンスターの土属性の耐性
    /// </summary>

    public static short[] MnZ04Bre = new short[40];

    /// <summary>
    /// モンスターの風属性の耐性
    /// </summary>

    public static short[] MnZ05Bre = new short[40];

    /// <summary>
    /// モンスターの光属性の耐性
    /// </summary>

    public static short[] MnZ06Bre = new short[40];

    /// <summary>
    /// モンスターの闇属性の耐性
    /// </summary>

    public static short[] MnZ07Bre = new short[40];

    /// <summary>
    /// モンスターの死属性の耐性
    /// </summary>

    public static short[] MnZ08Bre = new short[40];

    /// <summary>
    /// モンスターの毒属性の耐性
    /// </summary>

    public static short[] MnZ11Bre = new short[40];

    /// <summary>
    /// モンスターの麻痺属性の耐性
    /// </summary>

    public static short[] MnZ12Bre = new short[40];

    /// <summary>
    /// モンスターの石化属性の耐性 
    /// </summary>

    public static short[] MnZ13Bre = new short[40];

    /// <summary>
    /// モンスターの狂化属性の耐性
    /// </summary>

    public static short[] MnZ14Bre = new short[40];

    /// <summary>
    /// モンスターの混乱属性の耐性
    /// </summary>

    public static short[] MnZ15Bre = new short[40];

    /// <summary>
    /// モンスターの睡眠属性の耐性
    /// </summary>

    public static short[] MnZ16Bre = new short[40];

    /// <summary>
    /// モンスターの暗闇属性の耐性
    /// </summary>

    public static short[] MnZ17Bre = new short[40];

    /// <summary>
    /// モンスターの命中増減
    /// </summary>

    public static short[] MnMeity = new short[40];

    /// <summary>
    /// モンスターの回避増減
    /// </summary>

    public static short[] MnKaihi = new short[40];

    /// <summary>
    /// モンスターの防御増減
    /// </summary>

    public static short[] MnBougo = new short[40];

    /// <summary>
    /// モンスターのクリティカルレート
    /// </summary>

    public static short[] MnCRate = new short[40];

    /// <summary>
    /// モンスターの疎通
    /// </summary>

    public static short[] MnJtyIJ = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態１ 気絶状態
    /// </summary>

    public static short[] MnJty01 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態２ 消去状態
    /// </summary>

    public static short[] MnJty02 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態３ 麻痺状態
    /// </summary>

    public static short[] MnJty03 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態４ 毒状態
    /// </summary>

    public static short[] MnJty04 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態５ 石化状態
    /// </summary>

    public static short[] MnJty05 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態６ 狂化状態
    /// </summary>

    public static short[] MnJty06 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態７戦闘不能
    /// </summary>

    public static short[] MnJty07 = new short[40];

    /// <summary>
    /// モンスター用ジョブ状態９９ 逃亡状態
    /// </summary>

    public static short[] MnJty99 = new short[40];

    /// <summary>
    /// モンスター用状態異常６ 混乱状態の有無
    /// </summary>

    public static short[] MnJad06 = new short[40];

    /// <summary>
    /// モンスター用状態異常７ 暗闇状態の有無
    /// </summary>

    public static short[] MnJad07 = new short[40];

    /// <summary>
    /// モンスター用状態異常８ 睡眠状態の有無
    /// </summary>

    public static short[] MnJad08 = new short[40];

    /// <summary>
    /// モンスター用状態異常９ 金縛り状態の有無
    /// </summary>

    public static short[] MnJad09 = new short[40];

    /// <summary>
    /// モンスター用状態異常１０ 魅了状態の有無
    /// </summary>

    public static short[] MnJad10 = new short[40];

    /// <summary>
    /// モンスター用状態異常１１ 誘惑状態の有無
    /// </summary>

    public static short[] MnJad11 = new short[40];

    /// <summary>
    /// モンスター用状態異常１２ 魂抜け状態の有無
    /// </summary>

    public static short[] MnJad12 = new short[40];

    /// <summary>
    /// モンスター用状態異常１３ 退却状態の有無
    /// </summary>

    public static short[] MnJad13 = new short[40];

    /// <summary>
    /// モンスター用状態異常１４ 疑心暗鬼状態の有無
    /// </summary>

    public static short[] MnJad14 = new short[40];

    /// <summary>
    /// モンスター用状態異常１５ 感激状態の有無
    /// </summary>

    public static short[] MnJad15 = new short[40];

    /// <summary>
    /// プレイヤーＩＤ計算用
    /// </summary>

    public static short[] PcID = new short[6];

    /// <summary>
    /// プレイヤー用「戦闘開始時に行動ＳＷをＯＮにするか」フラグ計算用
    /// </summary>

    public static short[] PcComIn = new short[6];

    /// <summary>
    /// プレイヤーの行動ＩＤ
    /// </summary>

    public static short[] PcActID = new short[6];

    /// <summary>
    /// 主に、プレイヤーの攻撃する相手計算用
    /// </summary>

    public static short[] PcTa1SW = new short[6];

    /// <summary>
    /// プレイヤー型主人公の攻撃する対象を２体計算用
    /// </summary>

    public static short[] PcTa2SW = new short[6];

    /// <summary>
    /// プレイヤーの職業初期の攻撃画像格納用
    /// </summary>

    public static short[] PcKaku1 = new short[6];

    /// <summary>
    /// プレイヤーの職業２回目の攻撃画像
    /// </summary>

    public static short[] PcKaku2 = new short[6];

    /// <summary>
    /// プレイヤーの職業３回目の攻撃画像
    /// </summary>

    public static short[] PcKaku3 = new short[6];

    /// <summary>
    /// プレイヤーの職業の待受け画像
    /// </summary>

    public static short[] PcKaRi = new short[6];

    /// <summary>
    /// プレイヤーの力移動量
    /// </summary>

    public static short[] PcPowMv = new short[6];

    /// <summary>
    /// プレイヤーの器用移動量
    /// </summary>

    public static short[] PcDexMv = new short[6];

    /// <summary>
    /// プレイヤーの素早さ移動量
    /// </summary>

    public static short[] PcQuiMv = new short[6];

    /// <summary>
    /// プレイヤーの丈夫さ移動量
    /// </summary>

    public static short[] PcDurMv = new short[6];

    /// <summary>
    /// プレイヤーの生命力移動量
    /// </summary>

    public static short[] PcVitMv = new short[6];

    /// <summary>
    /// プレイヤーの知力移動量
    /// </summary>

    public static short[] PcIntMv = new short[6];

    /// <summary>
    /// プレイヤーの魔法力移動量
    /// </summary>

    public static short[] PcMapMv = new short[6];

    /// <summary>
    /// プレイヤーの信仰心移動量
    /// </summary>

    public static short[] PcFaiMv = new short[6];

    /// <summary>
    /// プレイヤーの素片さ移動量
    /// </summary>

    public static short[] PcSppMv = new short[6];

    /// <summary>
    /// プレイヤーの精神力移動量
    /// </summary>

    public static short[] PcMenMv = new short[6];

    /// <summary>
    /// プレイヤーの運さ移動量
    /// </summary>

    public static short[] PcLucMv = new short[6];

    /// <summary>
    /// プレイヤーの無属性の攻撃力
    /// </summary>

    public static short[] PcZ01At = new short[6];

    /// <summary>
    /// プレイヤーの火属性の攻撃力
    /// </summary>

    public static short[] PcZ02At = new short[6];

    /// <summary>
    /// プレイヤーの水属性の攻撃力
    /// </summary>

    public static short[] PcZ03At = new short[6];

    /// <summary>
    /// プレイヤーの土属性の攻撃力
    /// </summary>

    public static short[] PcZ04At = new short[6];

    /// <summary>
    /// プレイヤーの風属性の攻撃力
    /// </summary>

    public static short[] PcZ05At = new short[6];

    /// <summary>
    /// プレイヤーの光属性の攻撃力
    /// </summary>

    public static short[] PcZ06At = new short[6];

    /// <summary>
    /// プレイヤーの闇属性の攻撃力
    /// </summary>

    public static short[] PcZ07At = new short[6];

    /// <summary>
    /// プレイヤーの死属性の攻撃力
    /// </summary>

    public static short[] PcZ08At = new short[6];

    /// <summary>
    /// プレイヤーの無属性の耐性
    /// </summary>

    public static short[] PcZ01Bre = new short[6];

    /// <summary>
    /// プレイヤーの火属性の耐性
    /// </summary>

    public static short[] PcZ02Bre = new short[6];

    /// <summary>
    /// プレイヤーの水属性の耐性
    /// </summary>

    public static short[] PcZ03Bre = new short[6];

    /// <summary>
    /// プレイヤーの土属性の耐性
    /// </summary>

    public static short[] PcZ04Bre = new short[6];

    /// <summary>
    /// プレイヤーの風属性の耐性
    /// </summary>

    public static short[] PcZ05Bre = new short[6];

    /// <summary>
    /// プレイヤーの光属性の耐性
    /// </summary>

    public static short[] PcZ06Bre = new short[6];

    /// <summary>
    /// プレイヤーの闇属性の耐性
    /// </summary>

    public static short[] PcZ07Bre = new short[6];

    /// <summary>
    /// プレイヤーの死属性の耐性
    /// </summary>

    public static short[] PcZ08Bre = new short[6];

    /// <summary>
    /// プレイヤーの毒属性の耐性
    /// </summary>

    public static short[] PcZ11Bre = new short[6];

    /// <summary>
    /// プレイヤーの麻痺属性の耐性
    /// </summary>

    public static short[] PcZ12Bre = new short[6];

    /// <summary>
    /// プレイヤーの石化属性の耐性
    /// </summary>

    public static short[] PcZ13Bre = new short[6];

    /// <summary>
    /// プレイヤーの狂化属性の耐性
    /// </summary>

    public static short[] PcZ14Bre = new short[6];

    /// <summary>
    /// プレイヤーの混乱属性の耐性
    /// </summary>

    public static short[] PcZ15Bre = new short[6];

    /// <summary>
    /// プレイヤーの睡眠属性の耐性
    /// </summary>

    public static short[] PcZ16Bre = new short[6];

    /// <summary>
    /// プレイヤーの暗闇属性の耐性
    /// </summary>

    public static short[] PcZ17Bre = new short[6];

    /// <summary>
    /// プレイヤーの命中増減
    /// </summary>

    public static short[] PcMeity = new short[6];

    /// <summary>
    /// プレイヤーの回避増減
    /// </summary>

    public static short[] PcKaihi = new short[6];

    /// <summary>
    /// プレイヤーの防護増減
    /// </summary>

    public static short[] PcBougo = new short[6];

    /// <summary>
    /// プレイヤーのクリティカルレート
    /// </summary>

    public static short[] PcCRate = new short[6];

    /// <summary>
    /// プレイヤーの疎通
    /// </summary>

    public static short[] PcJtyIJ = new short[6];


    /// <summary>
    /// プレイヤーのラウンド１の直後の状態を保存するための確保
    /// </summary>

    public struct RnkUPD
    {
        /// <summary>
        /// These are static members, so the struct holds a single shared set of values however many
        /// RnkUPD instances are created. Each starts at zero. PC1 to PC6 pair by number with the FB
        /// values below.
        /// </summary>
        public static short PC1=0;
        public static short PC2=0;
        public static short PC3=0;
        public static short PC4=0;
        public static short PC5=0;
        public static short PC6=0;

        /// <summary>
        /// Inside the struct, unqualified names such as PcID refer to the struct's own new short[6]
        /// arrays, not to the Btl arrays of the same name. Every Btl method in this class writes
        /// the outer Btl.Pc arrays, so data reaches these arrays only if it is copied into them
        /// element by element.
        /// </summary>
        public static short PC1FB=0;
        public static short PC2FB=0;
        public static short PC3FB=0;
        public static short PC4FB=0;
        public static short PC5FB=0;
        public static short PC6FB=0;

        /// <summary>
        /// プレイヤーＩＤ計算用
        /// </summary>

        public static short[] PcID =new short [6];

        /// <summary>
        /// プレイヤー用「戦闘開始時に行動ＳＷをＯＮにするか」フラグ計算用
        /// </summary>

        public static short[] PcComIn = new short[6];

        /// <summary>
        /// プレイヤーの行動ＩＤ
        /// </summary>

        public static short[] PcActID = new short[6];

        /// <summary>
        /// 主に、プレイヤーの攻撃する相手計算用
        /// </summary>

        public static short[] PcTa1SW = new short[6];

        /// <summary>
        /// プレイヤー型主人公の攻撃する対象を２体計算用
        /// </summary>

        public static short[] PcTa2SW = new short[6];

        /// <summary>
        /// プレイヤーの職業初期の攻撃画像格納用
        /// </summary>

        public static short[] PcKaku1 = new short[6];

        /// <summary>
        /// プレイヤーの職業２回目の攻撃画像
        /// </summary>

        public static short[] PcKaku2 = new short[6];

        /// <summary>
        /// プレイヤーの職業３回目の攻撃画像
        /// </summary>

        public static short[] PcKaku3 = new short[6];

        /// <summary>
        /// プレイヤーの職業の待受け画像
        /// </summary>

        public static short[] PcKaRi = new short[6];

        /// <summary>
        /// プレイヤーの力移動量
        /// </summary>

        public static short[] PcPowMv = new short[6];

        /// <summary>
        /// プレイヤーの器用移動量
        /// </summary>

        public static short[] PcDexMv = new short[6];

        /// <summary>
        /// プレイヤーの素早さ移動量
        /// </summary>

        public static short[] PcQuiMv = new short[6];

        /// <summary>
        /// プレイヤーの丈夫さ移動量
        /// </summary>

        public static short[] PcDurMv = new short[6];

        /// <summary>
        /// プレイヤーの生命力移動量
        /// </summary>

        public static short[] PcVitMv = new short[6];

        /// <summary>
        /// プレイヤーの知力移動量
        /// </summary>

        public static short[] PcIntMv = new short[6];

        /// <summary>
        /// プレイヤーの魔法力移動量
        /// </summary>

        public static short[] PcMapMv = new short[6];

        /// <summary>
        /// プレイヤーの信仰心移動量
        /// </summary>

        public static short[] PcFaiMv = new short[6];

        /// <summary>
        /// プレイヤーの素片さ移動量
        /// </summary>

        public static short[] PcSppMv = new short[6];

        /// <summary>
        /// プレイヤーの精神力移動量
        /// </summary>

        public static short[] PcMenMv = new short[6];

        /// <summary>
        /// プレイヤーの運さ移動量
        /// </summary>

        public static short[] PcLucMv = new short[6];

        /// <summary>
        /// プレイヤーの無属性の攻撃力
        /// </summary>

        public static short[] PcZ01At = new short[6];

        /// <summary>
        /// プレイヤーの火属性の攻撃力
        /// </summary>

        public static short[] PcZ02At = new short[6];

        /// <summary>
        /// プレイヤーの水属性の攻撃力
        /// </summary>

        public static short[] PcZ03At = new short[6];

        /// <summary>
        /// プレイヤーの土属性の攻撃力
        /// </summary>

        public static short[] PcZ04At = new short[6];

        /// <summary>
        /// プレイヤーの風属性の攻撃力
        /// </summary>

        public static short[] PcZ05At = new short[6];

        /// <summary>
        /// プレイヤーの光属性の攻撃力
        /// </summary>

        public static short[] PcZ06At = new short[6];

        /// <summary>
        /// プレイヤーの闇属性の攻撃力
        /// </summary>

        public static short[] PcZ07At = new short[6];

        /// <summary>
        /// プレイヤーの死属性の攻撃力
        /// </summary>

        public static short[] PcZ08At = new short[6];

        /// <summary>
        /// プレイヤーの無属性の耐性
        /// </summary>

        public static short[] PcZ01Bre = new short[6];

        /// <summary>
        /// プレイヤーの火属性の耐性
        /// </summary>

        public static short[] PcZ02Bre = new short[6];

        /// <summary>
        /// プレイヤーの水属性の耐性
        /// </summary>

        public static short[] PcZ03Bre = new short[6];

        /// <summary>
        /// プレイヤーの土属性の耐性
        /// </summary>

        public static short[] PcZ04Bre = new short[6];

        /// <summary>
        /// プレイヤーの風属性の耐性
        /// </summary>

        public static short[] PcZ05Bre = new short[6];

        /// <summary>
        /// プレイヤーの光属性の耐性
        /// </summary>

        public static short[] PcZ06Bre = new short[6];

        /// <summary>
        /// プレイヤーの闇属性の耐性
        /// </summary>

        public static short[] PcZ07Bre = new short[6];

        /// <summary>
        /// プレイヤーの死属性の耐性
        /// </summary>

        public static short[] PcZ08Bre = new short[6];

        /// <summary>
        /// プレイヤーの毒属性の耐性
        /// </summary>

        public static short[] PcZ11Bre = new short[6];

        /// <summary>
        /// プレイヤーの麻痺属性の耐性
        /// </summary>

        public static short[] PcZ12Bre = new short[6];

        /// <summary>
        /// プレイヤーの石化属性の耐性
        /// </summary>

        public static short[] PcZ13Bre = new short[6];

        /// <summary>
        /// プレイヤーの狂化属性の耐性
        /// </summary>

        public static short[] PcZ14Bre = new short[6];

        /// <summary>
        /// プレイヤーの混乱属性の耐性
        /// </summary>

        public static short[] PcZ15Bre = new short[6];

        /// <summary>
        /// プレイヤーの睡眠属性の耐性
        /// </summary>

        public static short[] PcZ16Bre = new short[6];

        /// <summary>
        /// プレイヤーの暗闇属性の耐性
        /// </summary>

        public static short[] PcZ17Bre = new short[6];

        /// <summary>
        /// プレイヤーの命中増減
        /// </summary>

        public static short[] PcMeity = new short[6];

        /// <summary>
        /// プレイヤーの回避増減
        /// </summary>

        public static short[] PcKaihi = new short[6];

        /// <summary>
        /// プレイヤーの防護増減
        /// </summary>

        public static short[] PcBougo = new short[6];

        /// <summary>
        /// プレイヤーのクリティカルレート
        /// </summary>

        public static short[] PcCRate = new short[6];

        /// <summary>
        /// プレイヤーの疎通
        /// </summary>

        public static short[] PcJtyIJ = new short[6];
    }

    /// <summary>
    /// 行動順の陣営ＳＷ（１：冒険者側　２：モンスター側）
    /// </summary>

    public static short[] BtlSpSw = new short[80];

    /// <summary>
    /// 行動順の行動者Ｎｏ．
    /// </summary>

    public static short[] BtlSpNo = new short[80];

    /// <summary>
    /// 行動順のスピード値
    /// </summary>

    public static short[] BtlSpPt = new short[80];

    /// <summary>
    /// 行動順の格納数
    /// </summary>

    public static short BtlSpLen = (short)BtlSpNo.Length;


    /// <summary>
    /// 行動順のインデックス
    /// </summary>

    public static short BtlSpIx = 0;

    /// <summary>
    /// 戦闘情報のデバッグ表示
    /// </summary>

    public static void BtlDBDisp(short optSW)
    {
        // Either toggles the cameras or builds debug text about the battle for
        // UDB.wkArea.wkAreaStr[5]. optSW 0 flips the three cameras together and returns before the
        // string slot is written. optSW 1 builds one summary line per monster line, then one row
        // per filled action-order entry. Any other optSW stores an empty string. Party member rows
        // come from the party whose ID is CDB.CDB50ETC.SW[3], looked up in CDB05Syozoku.PTID.
        short stPTID = CDB.CDB50ETC.SW[3];
        short wIxPT = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, stPTID);
        short wPCID = 0;
        short wIxPC = -1;
        short wLen = 0;
        string wkStrOrder = "";
        string wkStrLine = "";

        if (optSW == 0)
        {
            // Camera is the reference: if it is disabled, all three cameras are enabled; otherwise
            // all three are disabled. Each branch returns, so one call flips them exactly once.
            // The objects named Camera, CameraSub and CameraSub1 must all exist in the scene,
            // because the result of GameObject.Find is used without a check.
            if (!GameObject.Find("Camera").GetComponent<Camera>().enabled)
            {
                GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
                GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
                GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
                return;
            }

            if (GameObject.Find("Camera").GetComponent<Camera>().enabled)
            {
                GameObject.Find("Camera").GetComponent<Camera>().enabled = false;
                GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
                GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
                return;
            }
        }

        if (optSW == 1)
        {
            // Builds one text line for each monster line index 0 to 3 with its six per-line
            // values. A -1 in MnID or MnIx is the empty-line value written by BtlMnsSortLineProc
            // and the field initialisers.
            for (short ln = 0; ln < 4; ln++)
            {
                wkStrLine += "MnID[" + ln + "]:" + Btl.MnID[ln]
                    + "MnIx[" + ln + "]:" + Btl.MnIx[ln]
                    + "MnKz[" + ln + "]:" + Btl.MnKz[ln]
                    + "MnKzMv[" + ln + "]:" + Btl.MnKzMv[ln]
                    + "MnSkNn[" + ln + "]:" + Btl.MnSkNn[ln]
                    + "MnSkSW[" + ln + "]:" + Btl.MnSkSW[ln] + '\n';
            }

            // Walks all 80 queue entries, not only those after BtlSpIx, so rows already handled
            // and rows still waiting both appear. Entries whose side value is 0 or less, including
            // the -1 that BtlInfoFormat writes into unused entries, produce no row.
            wLen = (short)Btl.BtlSpSw.Length;
            for (short ix = 0; ix < wLen; ix++)
            {
                short wIxAct = -1;
                string wMark = "";
                string wSide = "";
                string wName = "";
                string wAct = "";
                string wTai1 = "";
                string wTai2 = "";
                string wSpeed = "";
                string wSyatei = "";

                // The marker column holds ＞ on the entry at BtlSpIx and a full-width space
                // everywhere else, so every row keeps the same width. The marker is set before the
                // empty-entry check, which then discards it for skipped entries.
                if (Btl.BtlSpIx == ix) wMark = "＞";
                if (Btl.BtlSpIx != ix) wMark = "\u3000";
                if (Btl.BtlSpSw[ix] <= 0) continue;

                // Side 1 is the party. BtlSpNo holds the party slot 0 to 5, which selects PC01 to
                // PC06 of the current party row, and that character ID is then located in
                // CDB01PC.ID.
                if (Btl.BtlSpSw[ix] == 1)
                {
                    wSide = "1(冒険者側) ";
                    // Array.IndexOf returns -1 when the member's ID is not present in CDB01PC.ID;
                    // the name checks below test that index.
                    if (Btl.BtlSpNo[ix] == 0) { wPCID = CDB.CDB05Syozoku.PC01[wIxPT]; wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID); }
                    if (Btl.BtlSpNo[ix] == 1) { wPCID = CDB.CDB05Syozoku.PC02[wIxPT]; wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID); }
                    if (Btl.BtlSpNo[ix] == 2) { wPCID = CDB.CDB05Syozoku.PC03[wIxPT]; wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID); }
                    if (Btl.BtlSpNo[ix] == 3) { wPCID = CDB.CDB05Syozoku.PC04[wIxPT]; wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID); }
                    if (Btl.BtlSpNo[ix] == 4) { wPCID = CDB.CDB05Syozoku.PC05[wIxPT]; wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID); }
                    if (Btl.BtlSpNo[ix] == 5) { wPCID = CDB.CDB05Syozoku.PC06[wIxPT]; wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID); }

                    // A negative actor number is what BtlPcActCancel and BtlMnsActCancel write for
                    // a cancelled action. Such a row still prints, but it has no action, range or
                    // target columns, because those lookups need a valid slot number.
                    if (Btl.BtlSpNo[ix] <= -1) wName = "＿＿行動キャンセル＿＿＿＿＿＿＿＿";
                    if (wIxPC <= -1) wName = "＿＿不明者＿＿＿＿＿＿＿＿＿＿＿＿";
                    if (wIxPC >= 0) wName = CDB.CDB01PC.Name[wIxPC];
                    // After HenMoji, the name is padded with full-width underscores and cut to 20
                    // characters so the columns line up. A 3-character name becomes those 3
                    // characters followed by 17 underscores; a name longer than 20 characters is
                    // truncated.
                    wName = CMoji.HenMoji(wName);
                    wName = (wName + "＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿").Substring(0, 20);

                    if (Btl.BtlSpNo[ix] >= 0)
                    {
                        short wNo = Btl.BtlSpNo[ix];
                        // The action ID is looked up in UDB05Action.ID as an int. An unknown ID
                        // prints the fixed label plus the raw number, cut to 12 characters. A
                        // known ID prints its ActName, padded and cut to 12 characters in the same
                        // way.
                        wIxAct = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)Btl.PcActID[wNo]);
                        if (wIxAct <= -1)
                        {
                            wAct = ("行動ＩＤ不明？" + Btl.PcActID[wNo] + "＿＿＿＿＿＿＿＿＿＿＿＿").Substring(0, 12);
                            wAct = CMoji.HenMoji(wAct);
                        }
                        if (wIxAct >= 0) wAct = (UDB.UDB05Action.ActName[wIxAct] + "＿＿＿＿＿＿＿＿＿＿＿＿").Substring(0, 12);

                        // The range column is field 42 of the comma-separated string that
                        // CKansu.ItemHosei returns for this character. That string must have at
                        // least 43 fields, or the index throws.
                        string[] wkBHStr = CKansu.ItemHosei(wPCID).Split(',');
                        wSyatei = " 射程:" + wkBHStr[42];

                        if (Btl.PcTa1SW[wNo] == 0) wTai1 = "モンス１行目";
                        if (Btl.PcTa1SW[wNo] == 1) wTai1 = "モンス２行目";
                        if (Btl.PcTa1SW[wNo] == 2) wTai1 = "モンス３行目";
                        if (Btl.PcTa1SW[wNo] == 3) wTai1 = "モンス４行目";
                        if (Btl.PcTa1SW[wNo] == 5) wTai1 = "モンスすべて";
                        if (Btl.PcTa1SW[wNo] == 17) wTai1 = "冒険者すべて";
                        if (Btl.PcTa1SW[wNo] == 11) wTai1 = "冒険者１番目";
                        if (Btl.PcTa1SW[wNo] == 12) wTai1 = "冒険者２番目";
                        if (Btl.PcTa1SW[wNo] == 13) wTai1 = "冒険者３番目";
                        if (Btl.PcTa1SW[wNo] == 14) wTai1 = "冒険者４番目";
                        if (Btl.PcTa1SW[wNo] == 15) wTai1 = "冒険者５番目";
                        if (Btl.PcTa1SW[wNo] == 16) wTai1 = "冒険者６番目";
                        if (Btl.PcTa1SW[wNo] == 20) wTai1 = "その場すべて";

                        // The second target uses the same table, except that code 20 has no entry.
                        // When PcTa2SW is 0 or more, the text gets the ' と ' joiner in front. The
                        // -1 that the speed-set methods and BtlInfoFormat write leaves the column
                        // blank.
                        if (Btl.PcTa2SW[wNo] == 0) wTai2 = "モンス１行目";
                        if (Btl.PcTa2SW[wNo] == 1) wTai2 = "モンス２行目";
                        if (Btl.PcTa2SW[wNo] == 2) wTai2 = "モンス３行目";
                        if (Btl.PcTa2SW[wNo] == 3) wTai2 = "モンス４行目";
                        if (Btl.PcTa2SW[wNo] == 5) wTai2 = "モンスすべて";
                        if (Btl.PcTa2SW[wNo] == 17) wTai2 = "冒険者すべて";
                        if (Btl.PcTa2SW[wNo] == 11) wTai2 = "冒険者１番目";
                        if (Btl.PcTa2SW[wNo] == 12) wTai2 = "冒険者２番目";
                        if (Btl.PcTa2SW[wNo] == 13) wTai2 = "冒険者３番目";
                        if (Btl.PcTa2SW[wNo] == 14) wTai2 = "冒険者４番目";
                        if (Btl.PcTa2SW[wNo] == 15) wTai2 = "冒険者５番目";
                        if (Btl.PcTa2SW[wNo] == 16) wTai2 = "冒険者６番目";
                        if (Btl.PcTa2SW[wNo] >= 0) wTai2 = " と " + wTai2;

                        wTai1 = " 対象：" + wTai1;
                    }
                }

                if (Btl.BtlSpSw[ix] == 2)
                {
                    wSide = "2(モンス側) ";
                    if (Btl.BtlSpNo[ix] >= 1 && Btl.BtlSpNo[ix] <= 10)
                    {
                        if (Btl.MnIx[0] <= -1) continue;
                        // The name joins the monster table's KName and Lv for the line's MnIx with
                        // the ordinal. The range column comes from the same table row's Syatei.
                        wName = UDB.UDB20Monster.KName[Btl.MnIx[0]] + "Lv" + UDB.UDB20Monster.Lv[Btl.MnIx[0]] + "の" + Btl.BtlSpNo[ix] + "番目";
                        wSyatei = " 射程:" + UDB.UDB20Monster.Syatei[Btl.MnIx[0]];
                    }
                    if (Btl.BtlSpNo[ix] >= 11 && Btl.BtlSpNo[ix] <= 20)
                    {
                        if (Btl.MnIx[1] <= -1) continue;
                        wName = UDB.UDB20Monster.KName[Btl.MnIx[1]] + "Lv" + UDB.UDB20Monster.Lv[Btl.MnIx[1]] + "の" + (Btl.BtlSpNo[ix] - 10) + "番目";
                        wSyatei = " 射程:" + UDB.UDB20Monster.Syatei[Btl.MnIx[1]];
                    }
                    if (Btl.BtlSpNo[ix] >= 21 && Btl.BtlSpNo[ix] <= 30)
                    {
                        if (Btl.MnIx[2] <= -1) continue;
                        wName = UDB.UDB20Monster.KName[Btl.MnIx[2]] + "Lv" + UDB.UDB20Monster.Lv[Btl.MnIx[2]] + "の" + (Btl.BtlSpNo[ix] - 20) + "番目";
                        wSyatei = " 射程:" + UDB.UDB20Monster.Syatei[Btl.MnIx[2]];
                    }
                    if (Btl.BtlSpNo[ix] >= 31 && Btl.BtlSpNo[ix] <= 40)
                    {
                        if (Btl.MnIx[3] <= -1) continue;
                        wName = UDB.UDB20Monster.KName[Btl.MnIx[3]] + "Lv" + UDB.UDB20Monster.Lv[Btl.MnIx[3]] + "の" + (Btl.BtlSpNo[ix] - 30) + "番目";
                        wSyatei = " 射程:" + UDB.UDB20Monster.Syatei[Btl.MnIx[3]];
                    }
                    if (Btl.BtlSpNo[ix] <= -1) wName = "＿＿行動キャンセル＿＿＿＿＿＿＿＿";
                    wName = CMoji.HenMoji(wName);
                    wName = (wName + "＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿＿").Substring(0, 20);

                    if (Btl.BtlSpNo[ix] >= 0)
                    {
                        short wNo = Btl.BtlSpNo[ix];
                        // For monsters, the actor number is used directly as the index into the
                        // 40-slot arrays such as MnActID and MnTaiSW, so it must stay below 40.
                        wIxAct = (short)Array.IndexOf(UDB.UDB05Action.ID, (int)Btl.MnActID[wNo]);
                        if (wIxAct <= -1)
                        {
                            wAct = ("行動ＩＤ不明？" + Btl.MnActID[wNo] + "＿＿＿＿＿＿＿＿＿＿＿＿").Substring(0, 12);
                            wAct = CMoji.HenMoji(wAct);
                        }
                        if (wIxAct >= 0) wAct = (UDB.UDB05Action.ActName[wIxAct] + "＿＿＿＿＿＿＿＿＿＿＿＿").Substring(0, 12);

                        // Monster target codes: 1 to 6 are party members, 7 is the whole party,
                        // 150 is everyone present, and 11 to 14 are monster lines. 101 to 139
                        // select a single monster: the tens digit above 100 picks the line and the
                        // units digit the position, so 125 prints as the 5th of the 3rd line.
                        if (Btl.MnTaiSW[wNo] == 1) wTai1 = "冒険者１番目";
                        if (Btl.MnTaiSW[wNo] == 2) wTai1 = "冒険者２番目";
                        if (Btl.MnTaiSW[wNo] == 3) wTai1 = "冒険者３番目";
                        if (Btl.MnTaiSW[wNo] == 4) wTai1 = "冒険者４番目";
                        if (Btl.MnTaiSW[wNo] == 5) wTai1 = "冒険者５番目";
                        if (Btl.MnTaiSW[wNo] == 6) wTai1 = "冒険者６番目";
                        if (Btl.MnTaiSW[wNo] == 7) wTai1 = "冒険者すべて";
                        if (Btl.MnTaiSW[wNo] == 150) wTai1 = "その場すべて";
                        if (Btl.MnTaiSW[wNo] == 11) wTai1 = "モンス１行目";
                        if (Btl.MnTaiSW[wNo] == 12) wTai1 = "モンス２行目";
                        if (Btl.MnTaiSW[wNo] == 13) wTai1 = "モンス３行目";
                        if (Btl.MnTaiSW[wNo] == 14) wTai1 = "モンス４行目";
                        if (Btl.MnTaiSW[wNo] >= 101 && Btl.MnTaiSW[wNo] <= 109) wTai1 = "モンス１行目の" + (Btl.MnTaiSW[wNo] - 100) + "番目";
                        if (Btl.MnTaiSW[wNo] >= 111 && Btl.MnTaiSW[wNo] <= 119) wTai1 = "モンス２行目の" + (Btl.MnTaiSW[wNo] - 110) + "番目";
                        if (Btl.MnTaiSW[wNo] >= 121 && Btl.MnTaiSW[wNo] <= 129) wTai1 = "モンス３行目の" + (Btl.MnTaiSW[wNo] - 120) + "番目";
                        if (Btl.MnTaiSW[wNo] >= 131 && Btl.MnTaiSW[wNo] <= 139) wTai1 = "モンス４行目の" + (Btl.MnTaiSW[wNo] - 130) + "番目";

                        wTai1 = " 対象：" + wTai1;
                    }
                }

                // Speed is zero-padded to three digits, so 7 becomes Speed:007 and 45 becomes
                // Speed:045. A value whose text has four or more characters matches none of the
                // three cases and is printed bare, without the Speed: label.
                wSpeed = "" + Btl.BtlSpPt[ix];
                if (wSpeed.Length == 1) wSpeed = " Speed:00" + Btl.BtlSpPt[ix];
                if (wSpeed.Length == 2) wSpeed = " Speed:0" + Btl.BtlSpPt[ix];
                if (wSpeed.Length == 3) wSpeed = " Speed:" + Btl.BtlSpPt[ix];

                // The order number is the 1-based queue position padded to two digits. Entry index
                // 8 prints as 09 and index 9 as 10, so the two branches never overlap.
                if (ix >= 9) wkStrOrder += wMark + "行動順:" + (ix + 1) + wSpeed + " SW:" + wSide + wName + wAct + wSyatei + wTai1 + wTai2 + '\n';
                if (ix <= 8) wkStrOrder += wMark + "行動順:0" + (ix + 1) + wSpeed + " SW:" + wSide + wName + wAct + wSyatei + wTai1 + wTai2 + '\n';
            }

            // With no printable entry, a placeholder replaces the table. In either case the F2
            // header and the per-line summary are placed in front.
            if (wkStrOrder == "") wkStrOrder = "＊＊＊ 現在 表示情報なし ＊＊＊";
            wkStrOrder = "【このメッセージはＦ２を押すと消えます】" + '\n' + wkStrLine + wkStrOrder;
        }

        // Slot 5 is written for optSW 1 and for every other value except 0, which always returned
        // above. Values other than 0 and 1 store the empty string, which clears earlier debug
        // text.
        UDB.wkArea.wkAreaStr[5] = wkStrOrder;
    }

    /// <summary>
    /// モンスターのライン数再計算
    /// </summary>

    public static void BtlMnsKz()
    {
        for (short ix = 0; ix < 4; ix++)
        {
            if (Btl.MnID[ix] <= 0) continue;
            if(Btl.MnIx[ix] <= -1)continue;
            short gyou1 = (short)(ix * 10);
            short gyou2 = (short)((ix * 10) + 10);
            short gyou = 0;
            short gyouMv = 0;
            for (short ix2 = gyou1; ix2 < gyou2; ix2++)
            {
                if (Btl.MnNowHP[ix2] <= 0) continue;
                if (Btl.MnJty07[ix2] >= 1)continue;
                gyou++;

                // The alive count is incremented before the action checks, so MnKzMv never exceeds
                // MnKz.
                if (Btl.MnJty01[ix2] >= 1) continue;
                if (Btl.MnJty05[ix2] >= 1) continue;
                if (Btl.MnJty06[ix2] >= 1) continue;
                gyouMv++;
            }

            Btl.MnKz[ix] = gyou;
            Btl.MnKzMv[ix] = gyouMv;
        }
    }

    /// <summary>
    /// モンスターのアクションキャンセル
    /// </summary>

    public static void BtlMnsActCancel(short wLine)
    {
        // Clears the action-order entries and battle modifiers for one monster line. Slots for
        // line L are L*10+1 to L*10+9 here. Example: for line 2 the slots are 21 to 29. Slot L*10
        // is never visited.
        short ixEnd = (short)(wLine * 10 + 10);

        // For each slot, the queue is searched from the front for the first monster entry (side 2)
        // carrying this slot number. A slot with no queued entry is left completely unchanged,
        // even when its HP is 0.
        for (short ix = (short)(wLine * 10 + 1); ix < ixEnd; ix++)
        {
            short wLen = (short)Btl.BtlSpSw.Length;
            short wSpIx = -1;
            short CancelSW = 0;

            for (short ix2 = 0; ix2 < wLen; ix2++)
            {
                if (Btl.BtlSpSw[ix2] != 2) continue;
                if (Btl.BtlSpNo[ix2] == ix)
                {
                    wSpIx = ix2;
                    break;
                }
            }

            if (wSpIx <= -1) continue;

            // MnJty01, MnJty05 and MnJty06 only cancel the queued action; the monster keeps its
            // modifiers and states. The later checks also set CancelSW, and they run in this
            // order. As a result, a monster that is both fleeing and at 0 HP ends with CancelSW 1
            // and is handled as incapacitated rather than fled.
            if (Btl.MnJty01[ix] >= 1) Btl.BtlSpNo[wSpIx] = -1;
            if (Btl.MnJty05[ix] >= 1) Btl.BtlSpNo[wSpIx] = -1;
            if (Btl.MnJty06[ix] >= 1) Btl.BtlSpNo[wSpIx] = -1;
            if (Btl.MnJty99[ix] >= 1) { Btl.BtlSpNo[wSpIx] = -1; CancelSW = 2; }
            if (Btl.MnJty07[ix] >= 1) { Btl.BtlSpNo[wSpIx] = -1; CancelSW = 1; }
            if (Btl.MnNowHP[ix] <= 0) { Btl.BtlSpNo[wSpIx] = -1; CancelSW = 1; }

            // A slot whose action was only cancelled stops here. CancelSW 1 or 2 goes on to clear
            // every modifier, resistance and status value below except MnJty07, which the two
            // branches set themselves.
            if (CancelSW == 0) continue;

            Btl.MnPowMv[ix] = 0;
            Btl.MnDexMv[ix] = 0;
            Btl.MnQuiMv[ix] = 0;
            Btl.MnDurMv[ix] = 0;
            Btl.MnVitMv[ix] = 0;
            Btl.MnIntMv[ix] = 0;
            Btl.MnMapMv[ix] = 0;
            Btl.MnFaiMv[ix] = 0;
            Btl.MnSppMv[ix] = 0;
            Btl.MnMenMv[ix] = 0;
            Btl.MnLucMv[ix] = 0;
            Btl.MnZ01At[ix] = 0;
            Btl.MnZ02At[ix] = 0;
            Btl.MnZ03At[ix] = 0;
            Btl.MnZ04At[ix] = 0;
            Btl.MnZ05At[ix] = 0;
            Btl.MnZ06At[ix] = 0;
            Btl.MnZ07At[ix] = 0;
            Btl.MnZ08At[ix] = 0;
            Btl.MnZ01Bre[ix] = 0;
            Btl.MnZ02Bre[ix] = 0;
            Btl.MnZ03Bre[ix] = 0;
            Btl.MnZ04Bre[ix] = 0;
            Btl.MnZ05Bre[ix] = 0;
            Btl.MnZ06Bre[ix] = 0;
            Btl.MnZ07Bre[ix] = 0;
            Btl.MnZ08Bre[ix] = 0;
            Btl.MnZ11Bre[ix] = 0;
            Btl.MnZ12Bre[ix] = 0;
            Btl.MnZ13Bre[ix] = 0;
            Btl.MnZ14Bre[ix] = 0;
            Btl.MnZ15Bre[ix] = 0;
            Btl.MnZ16Bre[ix] = 0;
            Btl.MnZ17Bre[ix] = 0;
            Btl.MnJty01[ix] = 0;
            Btl.MnJty02[ix] = 0;
            Btl.MnJty03[ix] = 0;
            Btl.MnJty04[ix] = 0;
            Btl.MnJty05[ix] = 0;
            Btl.MnJty06[ix] = 0;
            Btl.MnJty99[ix] = 0;
            Btl.MnJad06[ix] = 0;
            Btl.MnJad07[ix] = 0;
            Btl.MnJad08[ix] = 0;
            Btl.MnJad09[ix] = 0;
            Btl.MnJad10[ix] = 0;
            Btl.MnJad11[ix] = 0;
            Btl.MnJad12[ix] = 0;
            Btl.MnJad13[ix] = 0;
            Btl.MnJad14[ix] = 0;
            Btl.MnJad15[ix] = 0;
            Btl.MnMeity[ix] = 0;
            Btl.MnKaihi[ix] = 0;
            Btl.MnBougo[ix] = 0;
            Btl.MnCRate[ix] = 0;
            Btl.MnJtyIJ[ix] = 0;

            // 戦闘不能
            if (CancelSW == 1)
            {
                // Incapacitated: HP, action and target become -1 and MnJty07 becomes 1, while
                // MnMaxHP, MnMaxMP and MnNowMP are kept. BtlMnsKz no longer counts the slot
                // because its NowHP is not above 0.
                Btl.MnNowHP[ix] = -1;
                Btl.MnActID[ix] = -1;
                Btl.MnTaiSW[ix] = -1;
                Btl.MnJty07[ix] = 1;
            }

            // 逃亡
            if (CancelSW == 2)
            {
                // Fled: maximum and current HP and MP all become -1 and MnJty07 is cleared.
                // BtlMnsKz stops counting the slot, and BtlJtyHenkaMns skips it because MnMaxHP is
                // not above 0.
                Btl.MnMaxHP[ix] = -1;
                Btl.MnNowHP[ix] = -1;
                Btl.MnMaxMP[ix] = -1;
                Btl.MnNowMP[ix] = -1;
                Btl.MnActID[ix] = -1;
                Btl.MnTaiSW[ix] = -1;
                Btl.MnJty07[ix] = 0;
            }
        }
    }

    /// <summary>
    /// モンスターのターゲット取替
    /// </summary>

    public static void BtlMnsTaiUpdate()
    {
        if (Btl.MnLine <= 1) return;
        short KachiEn = 0;
        short RanTgtLine = CRan.CreRan(1, (short)(Btl.MnLine - 1));

        short nowSatei = UDB.UDB20Monster.Syatei[Btl.MnIx[0]];
        short wLoop = 0;
        // 下記の処理で、攻撃をしない、又はＬｖも含みそうだったら、入れ替えする

        if (KachiEn == 0 && Btl.MnKzMv[0] <= 0) KachiEn = 1;
        if (KachiEn == 0 && nowSatei >= 2) KachiEn = 1;
        if (KachiEn == 0 &&CRan.CreRan(1, 5) >= 5)KachiEn = 1;

        if (KachiEn == 0) return;
        if (RanTgtLine <= 1) return;

        // 入れ替えする位置より前の行を一列目に入れ替え

        wLoop = Btl.MnID[0];
        Btl.MnID[0] = Btl.MnID[RanTgtLine];
        Btl.MnID[RanTgtLine] = wLoop;

        wLoop = Btl.MnIx[0];
        Btl.MnIx[0] = Btl.MnIx[RanTgtLine];
        Btl.MnIx[RanTgtLine] = wLoop;

        wLoop = Btl.MnKz[0];
        Btl.MnKz[0] = Btl.MnKz[RanTgtLine];
        Btl.MnKz[RanTgtLine] = wLoop;

        wLoop = Btl.MnKzMv[0];
        Btl.MnKzMv[0] = Btl.MnKzMv[RanTgtLine];
        Btl.MnKzMv[RanTgtLine] = wLoop;

        wLoop = Btl.MnSkNn[0];
        Btl.MnSkNn[0] = Btl.MnSkNn[RanTgtLine];
        Btl.MnSkNn[RanTgtLine] = wLoop;

        wLoop = Btl.MnSkSW[0];
        Btl.MnSkSW[0] = Btl.MnSkSW[RanTgtLine];
        Btl.MnSkSW[RanTgtLine] = wLoop;

        // Then exchanges the ten slots position by position. With RanTgtLine 3, slot 0 trades with
        // 30, slot 1 with 31, and so on up to 9 with 39. Every per-slot array moves, including HP,
        // action, target and all modifiers. The queue arrays BtlSpSw, BtlSpNo and BtlSpPt are not
        // changed.
        for (short ix = 0; ix < 10; ix++)
        {
            short gyou1 = (short)(RanTgtLine * 10 + ix);

            wLoop = Btl.MnMaxHP[ix];
            Btl.MnMaxHP[ix] = Btl.MnMaxHP[gyou1];
            Btl.MnMaxHP[gyou1] = wLoop;

            wLoop = Btl.MnNowHP[ix];
            Btl.MnNowHP[ix] = Btl.MnNowHP[gyou1];
            Btl.MnNowHP[gyou1] = wLoop;

            wLoop = Btl.MnMaxMP[ix];
            Btl.MnMaxMP[ix] = Btl.MnMaxMP[gyou1];
            Btl.MnMaxMP[gyou1] = wLoop;

            wLoop = Btl.MnNowMP[ix];
            Btl.MnNowMP[ix] = Btl.MnNowMP[gyou1];
            Btl.MnNowMP[gyou1] = wLoop;

            wLoop = Btl.MnActID[ix];
            Btl.MnActID[ix] = Btl.MnActID[gyou1];
            Btl.MnActID[gyou1] = wLoop;

            wLoop = Btl.MnTaiSW[ix];
            Btl.MnTaiSW[ix] = Btl.MnTaiSW[gyou1];
            Btl.MnTaiSW[gyou1] = wLoop;

            wLoop = Btl.MnPowMv[ix];
            Btl.MnPowMv[ix] = Btl.MnPowMv[gyou1];
            Btl.MnPowMv[gyou1] = wLoop;

            wLoop = Btl.MnDexMv[ix];
            Btl.MnDexMv[ix] = Btl.MnDexMv[gyou1];
            Btl.MnDexMv[gyou1] = wLoop;

            wLoop = Btl.MnQuiMv[ix];
            Btl.MnQuiMv[ix] = Btl.MnQuiMv[gyou1];
            Btl.MnQuiMv[gyou1] = wLoop;

            wLoop = Btl.MnDurMv[ix];
            Btl.MnDurMv[ix] = Btl.MnDurMv[gyou1];
            Btl.MnDurMv[gyou1] = wLoop;

            wLoop = Btl.MnVitMv[ix];
            Btl.MnVitMv[ix] = Btl.MnVitMv[gyou1];
            Btl.MnVitMv[gyou1] = wLoop;

            wLoop = Btl.MnIntMv[ix];
            Btl.MnIntMv[ix] = Btl.MnIntMv[gyou1];
            Btl.MnIntMv[gyou1] = wLoop;

            wLoop = Btl.MnMapMv[ix];
            Btl.MnMapMv[ix] = Btl.MnMapMv[gyou1];
            Btl.MnMapMv[gyou1] = wLoop;

            wLoop = Btl.MnFaiMv[ix];
            Btl.MnFaiMv[ix] = Btl.MnFaiMv[gyou1];
            Btl.MnFaiMv[gyou1] = wLoop;

            wLoop = Btl.MnSppMv[ix];
            Btl.MnSppMv[ix] = Btl.MnSppMv[gyou1];
            Btl.MnSppMv[gyou1] = wLoop;

            wLoop = Btl.MnMenMv[ix];
            Btl.MnMenMv[ix] = Btl.MnMenMv[gyou1];
            Btl.MnMenMv[gyou1] = wLoop;

            wLoop = Btl.MnLucMv[ix];
            Btl.MnLucMv[ix] = Btl.MnLucMv[gyou1];
            Btl.MnLucMv[gyou1] = wLoop;

            wLoop = Btl.MnZ01At[ix];
            Btl.MnZ01At[ix] = Btl.MnZ01At[gyou1];
            Btl.MnZ01At[gyou1] = wLoop;

            wLoop = Btl.MnZ02At[ix];
            Btl.MnZ02At[ix] = Btl.MnZ02At[gyou1];
            Btl.MnZ02At[gyou1] = wLoop;

            wLoop = Btl.MnZ03At[ix];
            Btl.MnZ03At[ix] = Btl.MnZ03At[gyou1];
            Btl.MnZ03At[gyou1] = wLoop;

            wLoop = Btl.MnZ04At[ix];
            Btl.MnZ04At[ix] = Btl.MnZ04At[gyou1];
            Btl.MnZ04At[gyou1] = wLoop;

            wLoop = Btl.MnZ05At[ix];
            Btl.MnZ05At[ix] = Btl.MnZ05At[gyou1];
            Btl.MnZ05At[gyou1] = wLoop;

            wLoop = Btl.MnZ06At[ix];
            Btl.MnZ06At[ix] = Btl.MnZ06At[gyou1];
            Btl.MnZ06At[gyou1] = wLoop;

            wLoop = Btl.MnZ07At[ix];
            Btl.MnZ07At[ix] = Btl.MnZ07At[gyou1];
            Btl.MnZ07At[gyou1] = wLoop;

            wLoop = Btl.MnZ08At[ix];
            Btl.MnZ08At[ix] = Btl.MnZ08At[gyou1];
            Btl.MnZ08At[gyou1] = wLoop;

            wLoop = Btl.MnZ01Bre[ix];
            Btl.MnZ01Bre[ix] = Btl.MnZ01Bre[gyou1];
            Btl.MnZ01Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ02Bre[ix];
            Btl.MnZ02Bre[ix] = Btl.MnZ02Bre[gyou1];
            Btl.MnZ02Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ03Bre[ix];
            Btl.MnZ03Bre[ix] = Btl.MnZ03Bre[gyou1];
            Btl.MnZ03Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ04Bre[ix];
            Btl.MnZ04Bre[ix] = Btl.MnZ04Bre[gyou1];
            Btl.MnZ04Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ05Bre[ix];
            Btl.MnZ05Bre[ix] = Btl.MnZ05Bre[gyou1];
            Btl.MnZ05Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ06Bre[ix];
            Btl.MnZ06Bre[ix] = Btl.MnZ06Bre[gyou1];
            Btl.MnZ06Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ07Bre[ix];
            Btl.MnZ07Bre[ix] = Btl.MnZ07Bre[gyou1];
            Btl.MnZ07Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ08Bre[ix];
            Btl.MnZ08Bre[ix] = Btl.MnZ08Bre[gyou1];
            Btl.MnZ08Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ11Bre[ix];
            Btl.MnZ11Bre[ix] = Btl.MnZ11Bre[gyou1];
            Btl.MnZ11Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ12Bre[ix];
            Btl.MnZ12Bre[ix] = Btl.MnZ12Bre[gyou1];
            Btl.MnZ12Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ13Bre[ix];
            Btl.MnZ13Bre[ix] = Btl.MnZ13Bre[gyou1];
            Btl.MnZ13Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ14Bre[ix];
            Btl.MnZ14Bre[ix] = Btl.MnZ14Bre[gyou1];
            Btl.MnZ14Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ15Bre[ix];
            Btl.MnZ15Bre[ix] = Btl.MnZ15Bre[gyou1];
            Btl.MnZ15Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ16Bre[ix];
            Btl.MnZ16Bre[ix] = Btl.MnZ16Bre[gyou1];
            Btl.MnZ16Bre[gyou1] = wLoop;

            wLoop = Btl.MnZ17Bre[ix];
            Btl.MnZ17Bre[ix] = Btl.MnZ17Bre[gyou1];
            Btl.MnZ17Bre[gyou1] = wLoop;

            wLoop = Btl.MnJty01[ix];
            Btl.MnJty01[ix] = Btl.MnJty01[gyou1];
            Btl.MnJty01[gyou1] = wLoop;

            wLoop = Btl.MnJty02[ix];
            Btl.MnJty02[ix] = Btl.MnJty02[gyou1];
            Btl.MnJty02[gyou1] = wLoop;

            wLoop = Btl.MnJty03[ix];
            Btl.MnJty03[ix] = Btl.MnJty03[gyou1];
            Btl.MnJty03[gyou1] = wLoop;

            wLoop = Btl.MnJty04[ix];
            Btl.MnJty04[ix] = Btl.MnJty04[gyou1];
            Btl.MnJty04[gyou1] = wLoop;

            wLoop = Btl.MnJty05[ix];
            Btl.MnJty05[ix] = Btl.MnJty05[gyou1];
            Btl.MnJty05[gyou1] = wLoop;

            wLoop = Btl.MnJty06[ix];
            Btl.MnJty06[ix] = Btl.MnJty06[gyou1];
            Btl.MnJty06[gyou1] = wLoop;

            wLoop = Btl.MnJty07[ix];
            Btl.MnJty07[ix] = Btl.MnJty07[gyou1];
            Btl.MnJty07[gyou1] = wLoop;

            wLoop = Btl.MnJty99[ix];
            Btl.MnJty99[ix] = Btl.MnJty99[gyou1];
            Btl.MnJty99[gyou1] = wLoop;

            wLoop = Btl.MnJad06[ix];
            Btl.MnJad06[ix] = Btl.MnJad06[gyou1];
            Btl.MnJad06[gyou1] = wLoop;

            wLoop = Btl.MnJad07[ix];
            Btl.MnJad07[ix] = Btl.MnJad07[gyou1];
            Btl.MnJad07[gyou1] = wLoop;

            wLoop = Btl.MnJad08[ix];
            Btl.MnJad08[ix] = Btl.MnJad08[gyou1];
            Btl.MnJad08[gyou1] = wLoop;

            wLoop = Btl.MnJad09[ix];
            Btl.MnJad09[ix] = Btl.MnJad09[gyou1];
            Btl.MnJad09[gyou1] = wLoop;

            wLoop = Btl.MnJad10[ix];
            Btl.MnJad10[ix] = Btl.MnJad10[gyou1];
            Btl.MnJad10[gyou1] = wLoop;

            wLoop = Btl.MnJad11[ix];
            Btl.MnJad11[ix] = Btl.MnJad11[gyou1];
            Btl.MnJad11[gyou1] = wLoop;

            wLoop = Btl.MnJad12[ix];
            Btl.MnJad12[ix] = Btl.MnJad12[gyou1];
            Btl.MnJad12[gyou1] = wLoop;

            wLoop = Btl.MnJad13[ix];
            Btl.MnJad13[ix] = Btl.MnJad13[gyou1];
            Btl.MnJad13[gyou1] = wLoop;

            wLoop = Btl.MnJad14[ix];
            Btl.MnJad14[ix] = Btl.MnJad14[gyou1];
            Btl.MnJad14[gyou1] = wLoop;

            wLoop = Btl.MnJad15[ix];
            Btl.MnJad15[ix] = Btl.MnJad15[gyou1];
            Btl.MnJad15[gyou1] = wLoop;

            wLoop = Btl.MnMeity[ix];
            Btl.MnMeity[ix] = Btl.MnMeity[gyou1];
            Btl.MnMeity[gyou1] = wLoop;

            wLoop = Btl.MnKaihi[ix];
            Btl.MnKaihi[ix] = Btl.MnKaihi[gyou1];
            Btl.MnKaihi[gyou1] = wLoop;

            wLoop = Btl.MnBougo[ix];
            Btl.MnBougo[ix] = Btl.MnBougo[gyou1];
            Btl.MnBougo[gyou1] = wLoop;

            wLoop = Btl.MnCRate[ix];
            Btl.MnCRate[ix] = Btl.MnCRate[gyou1];
            Btl.MnCRate[gyou1] = wLoop;

            wLoop = Btl.MnJtyIJ[ix];
            Btl.MnJtyIJ[ix] = Btl.MnJtyIJ[gyou1];
            Btl.MnJtyIJ[gyou1] = wLoop;
        }
    }

    /// <summary>
    /// モンスターライン並び替え段取り
    /// </summary>

    public static void BtlMnsSortLine()
    {
        // Closes the gaps left by emptied monster lines so that lines with survivors move forward,
        // then recomputes MnLine. BtlMnsKz runs first so MnKz matches current HP and states. The
        // loop makes at most MnLine passes (one pass if MnLine is 0). Each pass either steps ln
        // past a line with survivors or, when MnKz[ln] is 0, calls BtlMnsSortLineProc to pull
        // every later line forward by one.
        short jun = Btl.MnLine;
        short ln = 0;

        BtlMnsKz();
        while (true)
        {
            
            // Example with MnLine 3 and MnKz [0, 2, 3, -1]. The first pass shifts at ln 0, giving
            // [2, 3, -1, -1]. The second pass steps ln to 1. The third steps ln to 2, where -1 is
            // not 0, and jun reaches 0. A count of -1 is never treated as an empty line to remove.
            if (Btl.MnKz[ln] >= 1) ln++;
            if (ln >= 4) break;

            if (Btl.MnKz[ln] == 0) BtlMnsSortLineProc(ln);
            if (jun >= 1) jun--;
            if (jun == 0) break;
        }

        // Counts are taken again after the moves, and MnLine becomes the number of lines with at
        // least one living monster, 2 in the example above.
        BtlMnsKz();
        Btl.MnLine = 0;
        for (short ix = 0; ix < 4; ix++)
        {
            if (Btl.MnKz[ix] >= 1) Btl.MnLine += 1;
        }
    }

    /// <summary>
    /// モンスターライン並び替え
    /// </summary>

    public static void BtlMnsSortLineProc(short wix)
    {
        // Removes line wix by moving each later line one place forward and clearing the last line.
        // Positions 1 to 9 are handled, that is slots wix*10+1 to wix*10+9; position 0 of each
        // line is never moved or cleared here. On the first position the six per-line arrays shift
        // as well, then for each position the per-slot arrays shift by ten slots. Example for wix
        // 1 and ix2 15: slot 15 takes slot 25, 25 takes 35, and 35 is cleared.
        for (short ix = (short)(wix * 10 + 10), ix2 = (short)(wix * 10 + 1); ix2 < ix; ix2++)
        {
            // 行番号のラインデータ入替

            if (wix == 0)
            {
                short ix4 = (short)(wix + 1);
                short ix5 = (short)(wix + 2);
                short ix6 = (short)(wix + 3);
                // ix4 to ix6 first name the following three lines for the per-line shift, then are
                // reused below as the slot numbers ten, twenty and thirty further on.
                if (ix2 == 1)
                {
                    Btl.MnID[wix] = Btl.MnID[ix4];
                    Btl.MnID[ix4] = Btl.MnID[ix5];
                    Btl.MnID[ix5] = Btl.MnID[ix6];
                    // The vacated last line gets -1 in all six per-line arrays, the empty-line
                    // value that BtlMnsKz, BtlInfoFormat and BtlSikibetu test for.
                    Btl.MnID[ix6] = -1;
                    Btl.MnIx[wix] = Btl.MnIx[ix4];
                    Btl.MnIx[ix4] = Btl.MnIx[ix5];
                    Btl.MnIx[ix5] = Btl.MnIx[ix6];
                    Btl.MnIx[ix6] = -1;
                    Btl.MnKz[wix] = Btl.MnKz[ix4];
                    Btl.MnKz[ix4] = Btl.MnKz[ix5];
                    Btl.MnKz[ix5] = Btl.MnKz[ix6];
                    Btl.MnKz[ix6] = -1;
                    Btl.MnKzMv[wix] = Btl.MnKzMv[ix4];
                    Btl.MnKzMv[ix4] = Btl.MnKzMv[ix5];
                    Btl.MnKzMv[ix5] = Btl.MnKzMv[ix6];
                    Btl.MnKzMv[ix6] = -1;
                    Btl.MnSkNn[wix] = Btl.MnSkNn[ix4];
                    Btl.MnSkNn[ix4] = Btl.MnSkNn[ix5];
                    Btl.MnSkNn[ix5] = Btl.MnSkNn[ix6];
                    Btl.MnSkNn[ix6] = -1;
                    Btl.MnSkSW[wix] = Btl.MnSkSW[ix4];
                    Btl.MnSkSW[ix4] = Btl.MnSkSW[ix5];
                    Btl.MnSkSW[ix5] = Btl.MnSkSW[ix6];
                    Btl.MnSkSW[ix6] = -1;
                }

                ix4 = (short)(ix2 + 10);
                ix5 = (short)(ix2 + 20);
                ix6 = (short)(ix2 + 30);
                Btl.MnMaxHP[ix2] = Btl.MnMaxHP[ix4];
                Btl.MnMaxHP[ix4] = Btl.MnMaxHP[ix5];
                Btl.MnMaxHP[ix5] = Btl.MnMaxHP[ix6];
                // Cleared slots get -1 for HP, MP, action and target and 0 for every modifier and
                // state. These are the same values BtlInfoFormat gives an empty slot.
                Btl.MnMaxHP[ix6] = -1;
                Btl.MnNowHP[ix2] = Btl.MnNowHP[ix4];
                Btl.MnNowHP[ix4] = Btl.MnNowHP[ix5];
                Btl.MnNowHP[ix5] = Btl.MnNowHP[ix6];
                Btl.MnNowHP[ix6] = -1;
                Btl.MnMaxMP[ix2] = Btl.MnMaxMP[ix4];
                Btl.MnMaxMP[ix4] = Btl.MnMaxMP[ix5];
                Btl.MnMaxMP[ix5] = Btl.MnMaxMP[ix6];
                Btl.MnMaxMP[ix6] = -1;
                Btl.MnNowMP[ix2] = Btl.MnNowMP[ix4];
                Btl.MnNowMP[ix4] = Btl.MnNowMP[ix5];
                Btl.MnNowMP[ix5] = Btl.MnNowMP[ix6];
                Btl.MnNowMP[ix6] = -1;

                Btl.MnActID[ix2] = Btl.MnActID[ix4];
                Btl.MnActID[ix4] = Btl.MnActID[ix5];
                Btl.MnActID[ix5] = Btl.MnActID[ix6];
                Btl.MnActID[ix6] = -1;

                Btl.MnTaiSW[ix2] = Btl.MnTaiSW[ix4];
                Btl.MnTaiSW[ix4] = Btl.MnTaiSW[ix5];
                Btl.MnTaiSW[ix5] = Btl.MnTaiSW[ix6];
                Btl.MnTaiSW[ix6] = -1;

                Btl.MnPowMv[ix2] = Btl.MnPowMv[ix4];
                Btl.MnPowMv[ix4] = Btl.MnPowMv[ix5];
                Btl.MnPowMv[ix5] = Btl.MnPowMv[ix6];
                Btl.MnPowMv[ix6] = 0;

                Btl.MnDexMv[ix2] = Btl.MnDexMv[ix4];
                Btl.MnDexMv[ix4] = Btl.MnDexMv[ix5];
                Btl.MnDexMv[ix5] = Btl.MnDexMv[ix6];
                Btl.MnDexMv[ix6] = 0;

                Btl.MnQuiMv[ix2] = Btl.MnQuiMv[ix4];
                Btl.MnQuiMv[ix4] = Btl.MnQuiMv[ix5];
                Btl.MnQuiMv[ix5] = Btl.MnQuiMv[ix6];
                Btl.MnQuiMv[ix6] = 0;

                Btl.MnDurMv[ix2] = Btl.MnDurMv[ix4];
                Btl.MnDurMv[ix4] = Btl.MnDurMv[ix5];
                Btl.MnDurMv[ix5] = Btl.MnDurMv[ix6];
                Btl.MnDurMv[ix6] = 0;

                Btl.MnVitMv[ix2] = Btl.MnVitMv[ix4];
                Btl.MnVitMv[ix4] = Btl.MnVitMv[ix5];
                Btl.MnVitMv[ix5] = Btl.MnVitMv[ix6];
                Btl.MnVitMv[ix6] = 0;

                Btl.MnIntMv[ix2] = Btl.MnIntMv[ix4];
                Btl.MnIntMv[ix4] = Btl.MnIntMv[ix5];
                Btl.MnIntMv[ix5] = Btl.MnIntMv[ix6];
                Btl.MnIntMv[ix6] = 0;

                Btl.MnMapMv[ix2] = Btl.MnMapMv[ix4];
                Btl.MnMapMv[ix4] = Btl.MnMapMv[ix5];
                Btl.MnMapMv[ix5] = Btl.MnMapMv[ix6];
                Btl.MnMapMv[ix6] = 0;

                Btl.MnFaiMv[ix2] = Btl.MnFaiMv[ix4];
                Btl.MnFaiMv[ix4] = Btl.MnFaiMv[ix5];
                Btl.MnFaiMv[ix5] = Btl.MnFaiMv[ix6];
                Btl.MnFaiMv[ix6] = 0;

                Btl.MnSppMv[ix2] = Btl.MnSppMv[ix4];
                Btl.MnSppMv[ix4] = Btl.MnSppMv[ix5];
                Btl.MnSppMv[ix5] = Btl.MnSppMv[ix6];
                Btl.MnSppMv[ix6] = 0;

                Btl.MnMenMv[ix2] = Btl.MnMenMv[ix4];
                Btl.MnMenMv[ix4] = Btl.MnMenMv[ix5];
                Btl.MnMenMv[ix5] = Btl.MnMenMv[ix6];
                Btl.MnMenMv[ix6] = 0;

                Btl.MnLucMv[ix2] = Btl.MnLucMv[ix4];
                Btl.MnLucMv[ix4] = Btl.MnLucMv[ix5];
                Btl.MnLucMv[ix5] = Btl.MnLucMv[ix6];
                Btl.MnLucMv[ix6] = 0;

                Btl.MnZ01At[ix2] = Btl.MnZ01At[ix4];
                Btl.MnZ01At[ix4] = Btl.MnZ01At[ix5];
                Btl.MnZ01At[ix5] = Btl.MnZ01At[ix6];
                Btl.MnZ01At[ix6] = 0;

                Btl.MnZ02At[ix2] = Btl.MnZ02At[ix4];
                Btl.MnZ02At[ix4] = Btl.MnZ02At[ix5];
                Btl.MnZ02At[ix5] = Btl.MnZ02At[ix6];
                Btl.MnZ02At[ix6] = 0;

                Btl.MnZ03At[ix2] = Btl.MnZ03At[ix4];
                Btl.MnZ03At[ix4] = Btl.MnZ03At[ix5];
                Btl.MnZ03At[ix5] = Btl.MnZ03At[ix6];
                Btl.MnZ03At[ix6] = 0;

                Btl.MnZ04At[ix2] = Btl.MnZ04At[ix4];
                Btl.MnZ04At[ix4] = Btl.MnZ04At[ix5];
                Btl.MnZ04At[ix5] = Btl.MnZ04At[ix6];
                Btl.MnZ04At[ix6] = 0;

                Btl.MnZ05At[ix2] = Btl.MnZ05At[ix4];
                Btl.MnZ05At[ix4] = Btl.MnZ05At[ix5];
                Btl.MnZ05At[ix5] = Btl.MnZ05At[ix6];
                Btl.MnZ05At[ix6] = 0;

                Btl.MnZ06At[ix2] = Btl.MnZ06At[ix4];
                Btl.MnZ06At[ix4] = Btl.MnZ06At[ix5];
                Btl.MnZ06At[ix5] = Btl.MnZ06At[ix6];
                Btl.MnZ06At[ix6] = 0;

                Btl.MnZ07At[ix2] = Btl.MnZ07At[ix4];
                Btl.MnZ07At[ix4] = Btl.MnZ07At[ix5];
                Btl.MnZ07At[ix5] = Btl.MnZ07At[ix6];
                Btl.MnZ07At[ix6] = 0;

                Btl.MnZ08At[ix2] = Btl.MnZ08At[ix4];
                Btl.MnZ08At[ix4] = Btl.MnZ08At[ix5];
                Btl.MnZ08At[ix5] = Btl.MnZ08At[ix6];
                Btl.MnZ08At[ix6] = 0;

                Btl.MnZ01Bre[ix2] = Btl.MnZ01Bre[ix4];
                Btl.MnZ01Bre[ix4] = Btl.MnZ01Bre[ix5];
                Btl.MnZ01Bre[ix5] = Btl.MnZ01Bre[ix6];
                Btl.MnZ01Bre[ix6] = 0;

                Btl.MnZ02Bre[ix2] = Btl.MnZ02Bre[ix4];
                Btl.MnZ02Bre[ix4] = Btl.MnZ02Bre[ix5];
                Btl.MnZ02Bre[ix5] = Btl.MnZ02Bre[ix6];
                Btl.MnZ02Bre[ix6] = 0;

                Btl.MnZ03Bre[ix2] = Btl.MnZ03Bre[ix4];
                Btl.MnZ03Bre[ix4] = Btl.MnZ03Bre[ix5];
                Btl.MnZ03Bre[ix5] = Btl.MnZ03Bre[ix6];
                Btl.MnZ03Bre[ix6] = 0;

                Btl.MnZ04Bre[ix2] = Btl.MnZ04Bre[ix4];
                Btl.MnZ04Bre[ix4] = Btl.MnZ04Bre[ix5];
                Btl.MnZ04Bre[ix5] = Btl.MnZ04Bre[ix6];
                Btl.MnZ04Bre[ix6] = 0;

                Btl.MnZ05Bre[ix2] = Btl.MnZ05Bre[ix4];
                Btl.MnZ05Bre[ix4] = Btl.MnZ05Bre[ix5];
                Btl.MnZ05Bre[ix5] = Btl.MnZ05Bre[ix6];
                Btl.MnZ05Bre[ix6] = 0;

                Btl.MnZ06Bre[ix2] = Btl.MnZ06Bre[ix4];
                Btl.MnZ06Bre[ix4] = Btl.MnZ06Bre[ix5];
                Btl.MnZ06Bre[ix5] = Btl.MnZ06Bre[ix6];
                Btl.MnZ06Bre[ix6] = 0;

                Btl.MnZ07Bre[ix2] = Btl.MnZ07Bre[ix4];
                Btl.MnZ07Bre[ix4] = Btl.MnZ07Bre[ix5];
                Btl.MnZ07Bre[ix5] = Btl.MnZ07Bre[ix6];
                Btl.MnZ07Bre[ix6] = 0;

                Btl.MnZ08Bre[ix2] = Btl.MnZ08Bre[ix4];
                Btl.MnZ08Bre[ix4] = Btl.MnZ08Bre[ix5];
                Btl.MnZ08Bre[ix5] = Btl.MnZ08Bre[ix6];
                Btl.MnZ08Bre[ix6] = 0;

                Btl.MnZ11Bre[ix2] = Btl.MnZ11Bre[ix4];
                Btl.MnZ11Bre[ix4] = Btl.MnZ11Bre[ix5];
                Btl.MnZ11Bre[ix5] = Btl.MnZ11Bre[ix6];
                Btl.MnZ11Bre[ix6] = 0;

                Btl.MnZ12Bre[ix2] = Btl.MnZ12Bre[ix4];
                Btl.MnZ12Bre[ix4] = Btl.MnZ12Bre[ix5];
                Btl.MnZ12Bre[ix5] = Btl.MnZ12Bre[ix6];
                Btl.MnZ12Bre[ix6] = 0;

                Btl.MnZ13Bre[ix2] = Btl.MnZ13Bre[ix4];
                Btl.MnZ13Bre[ix4] = Btl.MnZ13Bre[ix5];
                Btl.MnZ13Bre[ix5] = Btl.MnZ13Bre[ix6];
                Btl.MnZ13Bre[ix6] = 0;

                Btl.MnZ14Bre[ix2] = Btl.MnZ14Bre[ix4];
                Btl.MnZ14Bre[ix4] = Btl.MnZ14Bre[ix5];
                Btl.MnZ14Bre[ix5] = Btl.MnZ14Bre[ix6];
                Btl.MnZ14Bre[ix6] = 0;

                Btl.MnZ15Bre[ix2] = Btl.MnZ15Bre[ix4];
                Btl.MnZ15Bre[ix4] = Btl.MnZ15Bre[ix5];
                Btl.MnZ15Bre[ix5] = Btl.MnZ15Bre[ix6];
                Btl.MnZ15Bre[ix6] = 0;

                Btl.MnZ16Bre[ix2] = Btl.MnZ16Bre[ix4];
                Btl.MnZ16Bre[ix4] = Btl.MnZ16Bre[ix5];
                Btl.MnZ16Bre[ix5] = Btl.MnZ16Bre[ix6];
                Btl.MnZ16Bre[ix6] = 0;

                Btl.MnZ17Bre[ix2] = Btl.MnZ17Bre[ix4];
                Btl.MnZ17Bre[ix4] = Btl.MnZ17Bre[ix5];
                Btl.MnZ17Bre[ix5] = Btl.MnZ17Bre[ix6];
                Btl.MnZ17Bre[ix6] = 0;

                Btl.MnJty01[ix2] = Btl.MnJty01[ix4];
                Btl.MnJty01[ix4] = Btl.MnJty01[ix5];
                Btl.MnJty01[ix5] = Btl.MnJty01[ix6];
                Btl.MnJty01[ix6] = 0;

                Btl.MnJty02[ix2] = Btl.MnJty02[ix4];
                Btl.MnJty02[ix4] = Btl.MnJty02[ix5];
                Btl.MnJty02[ix5] = Btl.MnJty02[ix6];
                Btl.MnJty02[ix6] = 0;

                Btl.MnJty03[ix2] = Btl.MnJty03[ix4];
                Btl.MnJty03[ix4] = Btl.MnJty03[ix5];
                Btl.MnJty03[ix5] = Btl.MnJty03[ix6];
                Btl.MnJty03[ix6] = 0;

                Btl.MnJty04[ix2] = Btl.MnJty04[ix4];
                Btl.MnJty04[ix4] = Btl.MnJty04[ix5];
                Btl.MnJty04[ix5] = Btl.MnJty04[ix6];
                Btl.MnJty04[ix6] = 0;

                Btl.MnJty05[ix2] = Btl.MnJty05[ix4];
                Btl.MnJty05[ix4] = Btl.MnJty05[ix5];
                Btl.MnJty05[ix5] = Btl.MnJty05[ix6];
                Btl.MnJty05[ix6] = 0;

                Btl.MnJty06[ix2] = Btl.MnJty06[ix4];
                Btl.MnJty06[ix4] = Btl.MnJty06[ix5];
                Btl.MnJty06[ix5] = Btl.MnJty06[ix6];
                Btl.MnJty06[ix6] = 0;

                Btl.MnJty07[ix2] = Btl.MnJty07[ix4];
                Btl.MnJty07[ix4] = Btl.MnJty07[ix5];
                Btl.MnJty07[ix5] = Btl.MnJty07[ix6];
                Btl.MnJty07[ix6] = 0;

                Btl.MnJty99[ix2] = Btl.MnJty99[ix4];
                Btl.MnJty99[ix4] = Btl.MnJty99[ix5];
                Btl.MnJty99[ix5] = Btl.MnJty99[ix6];
                Btl.MnJty99[ix6] = 0;

                Btl.MnJad06[ix2] = Btl.MnJad06[ix4];
                Btl.MnJad06[ix4] = Btl.MnJad06[ix5];
                Btl.MnJad06[ix5] = Btl.MnJad06[ix6];
                Btl.MnJad06[ix6] = 0;

                Btl.MnJad07[ix2] = Btl.MnJad07[ix4];
                Btl.MnJad07[ix4] = Btl.MnJad07[ix5];
                Btl.MnJad07[ix5] = Btl.MnJad07[ix6];
                Btl.MnJad07[ix6] = 0;

                Btl.MnJad08[ix2] = Btl.MnJad08[ix4];
                Btl.MnJad08[ix4] = Btl.MnJad08[ix5];
                Btl.MnJad08[ix5] = Btl.MnJad08[ix6];
                Btl.MnJad08[ix6] = 0;

                Btl.MnJad09[ix2] = Btl.MnJad09[ix4];
                Btl.MnJad09[ix4] = Btl.MnJad09[ix5];
                Btl.MnJad09[ix5] = Btl.MnJad09[ix6];
                Btl.MnJad09[ix6] = 0;

                Btl.MnJad10[ix2] = Btl.MnJad10[ix4];
                Btl.MnJad10[ix4] = Btl.MnJad10[ix5];
                Btl.MnJad10[ix5] = Btl.MnJad10[ix6];
                Btl.MnJad10[ix6] = 0;

                Btl.MnJad11[ix2] = Btl.MnJad11[ix4];
                Btl.MnJad11[ix4] = Btl.MnJad11[ix5];
                Btl.MnJad11[ix5] = Btl.MnJad11[ix6];
                Btl.MnJad11[ix6] = 0;

                Btl.MnJad12[ix2] = Btl.MnJad12[ix4];
                Btl.MnJad12[ix4] = Btl.MnJad12[ix5];
                Btl.MnJad12[ix5] = Btl.MnJad12[ix6];
                Btl.MnJad12[ix6] = 0;

                Btl.MnJad13[ix2] = Btl.MnJad13[ix4];
                Btl.MnJad13[ix4] = Btl.MnJad13[ix5];
                Btl.MnJad13[ix5] = Btl.MnJad13[ix6];
                Btl.MnJad13[ix6] = 0;

                Btl.MnJad14[ix2] = Btl.MnJad14[ix4];
                Btl.MnJad14[ix4] = Btl.MnJad14[ix5];
                Btl.MnJad14[ix5] = Btl.MnJad14[ix6];
                Btl.MnJad14[ix6] = 0;

                Btl.MnJad15[ix2] = Btl.MnJad15[ix4];
                Btl.MnJad15[ix4] = Btl.MnJad15[ix5];
                Btl.MnJad15[ix5] = Btl.MnJad15[ix6];
                Btl.MnJad15[ix6] = 0;

                Btl.MnMeity[ix2] = Btl.MnMeity[ix4];
                Btl.MnMeity[ix4] = Btl.MnMeity[ix5];
                Btl.MnMeity[ix5] = Btl.MnMeity[ix6];
                Btl.MnMeity[ix6] = 0;

                Btl.MnKaihi[ix2] = Btl.MnKaihi[ix4];
                Btl.MnKaihi[ix4] = Btl.MnKaihi[ix5];
                Btl.MnKaihi[ix5] = Btl.MnKaihi[ix6];
                Btl.MnKaihi[ix6] = 0;

                Btl.MnBougo[ix2] = Btl.MnBougo[ix4];
                Btl.MnBougo[ix4] = Btl.MnBougo[ix5];
                Btl.MnBougo[ix5] = Btl.MnBougo[ix6];
                Btl.MnBougo[ix6] = 0;

                Btl.MnCRate[ix2] = Btl.MnCRate[ix4];
                Btl.MnCRate[ix4] = Btl.MnCRate[ix5];
                Btl.MnCRate[ix5] = Btl.MnCRate[ix6];
                Btl.MnCRate[ix6] = 0;

                Btl.MnJtyIJ[ix2] = Btl.MnJtyIJ[ix4];
                Btl.MnJtyIJ[ix4] = Btl.MnJtyIJ[ix5];
                Btl.MnJtyIJ[ix5] = Btl.MnJtyIJ[ix6];
                Btl.MnJtyIJ[ix6] = 0;

            }

            if (wix == 1)
            {
                short ix4 = (short)(wix + 1);
                short ix5 = (short)(wix + 2);
                if (ix2 == 11)
                {
                    Btl.MnID[wix] = Btl.MnID[ix4];
                    Btl.MnID[ix4] = Btl.MnID[ix5];
                    Btl.MnID[ix5] = -1;
                    Btl.MnIx[wix] = Btl.MnIx[ix4];
                    Btl.MnIx[ix4] = Btl.MnIx[ix5];
                    Btl.MnIx[ix5] = -1;
                    Btl.MnKz[wix] = Btl.MnKz[ix4];
                    Btl.MnKz[ix4] = Btl.MnKz[ix5];
                    Btl.MnKz[ix5] = -1;
                    Btl.MnKzMv[wix] = Btl.MnKzMv[ix4];
                    Btl.MnKzMv[ix4] = Btl.MnKzMv[ix5];
                    Btl.MnKzMv[ix5] = -1;
                    Btl.MnSkNn[wix] = Btl.MnSkNn[ix4];
                    Btl.MnSkNn[ix4] = Btl.MnSkNn[ix5];
                    Btl.MnSkNn[ix5] = -1;
                    Btl.MnSkSW[wix] = Btl.MnSkSW[ix4];
                    Btl.MnSkSW[ix4] = Btl.MnSkSW[ix5];
                    Btl.MnSkSW[ix5] = -1;
                }


                ix4 = (short)(ix2 + 10);
                ix5 = (short)(ix2 + 20);
                Btl.MnMaxHP[ix2] = Btl.MnMaxHP[ix4];
                Btl.MnMaxHP[ix4] = Btl.MnMaxHP[ix5];
                Btl.MnMaxHP[ix5] = -1;
                Btl.MnNowHP[ix2] = Btl.MnNowHP[ix4];
                Btl.MnNowHP[ix4] = Btl.MnNowHP[ix5];
                Btl.MnNowHP[ix5] = -1;
                Btl.MnMaxMP[ix2] = Btl.MnMaxMP[ix4];
                Btl.MnMaxMP[ix4] = Btl.MnMaxMP[ix5];
                Btl.MnMaxMP[ix5] = -1;
                Btl.MnNowMP[ix2] = Btl.MnNowMP[ix4];
                Btl.MnNowMP[ix4] = Btl.MnNowMP[ix5];
                Btl.MnNowMP[ix5] = -1;

                Btl.MnActID[ix2] = Btl.MnActID[ix4];
                Btl.MnActID[ix4] = Btl.MnActID[ix5];
                Btl.MnActID[ix5] = -1;

                Btl.MnTaiSW[ix2] = Btl.MnTaiSW[ix4];
                Btl.MnTaiSW[ix4] = Btl.MnTaiSW[ix5];
                Btl.MnTaiSW[ix5] = -1;

                Btl.MnPowMv[ix2] = Btl.MnPowMv[ix4];
                Btl.MnPowMv[ix4] = Btl.MnPowMv[ix5];
                Btl.MnPowMv[ix5] = 0;

                Btl.MnDexMv[ix2] = Btl.MnDexMv[ix4];
                Btl.MnDexMv[ix4] = Btl.MnDexMv[ix5];
                Btl.MnDexMv[ix5] = 0;

                Btl.MnQuiMv[ix2] = Btl.MnQuiMv[ix4];
                Btl.MnQuiMv[ix4] = Btl.MnQuiMv[ix5];
                Btl.MnQuiMv[ix5] = 0;

                Btl.MnDurMv[ix2] = Btl.MnDurMv[ix4];
                Btl.MnDurMv[ix4] = Btl.MnDurMv[ix5];
                Btl.MnDurMv[ix5] = 0;

                Btl.MnVitMv[ix2] = Btl.MnVitMv[ix4];
                Btl.MnVitMv[ix4] = Btl.MnVitMv[ix5];
                Btl.MnVitMv[ix5] = 0;

                Btl.MnIntMv[ix2] = Btl.MnIntMv[ix4];
                Btl.MnIntMv[ix4] = Btl.MnIntMv[ix5];
                Btl.MnIntMv[ix5] = 0;

                Btl.MnMapMv[ix2] = Btl.MnMapMv[ix4];
                Btl.MnMapMv[ix4] = Btl.MnMapMv[ix5];
                Btl.MnMapMv[ix5] = 0;

                Btl.MnFaiMv[ix2] = Btl.MnFaiMv[ix4];
                Btl.MnFaiMv[ix4] = Btl.MnFaiMv[ix5];
                Btl.MnFaiMv[ix5] = 0;

                Btl.MnSppMv[ix2] = Btl.MnSppMv[ix4];
                Btl.MnSppMv[ix4] = Btl.MnSppMv[ix5];
                Btl.MnSppMv[ix5] = 0;

                Btl.MnMenMv[ix2] = Btl.MnMenMv[ix4];
                Btl.MnMenMv[ix4] = Btl.MnMenMv[ix5];
                Btl.MnMenMv[ix5] = 0;

                Btl.MnLucMv[ix2] = Btl.MnLucMv[ix4];
                Btl.MnLucMv[ix4] = Btl.MnLucMv[ix5];
                Btl.MnLucMv[ix5] = 0;

                Btl.MnZ01At[ix2] = Btl.MnZ01At[ix4];
                Btl.MnZ01At[ix4] = Btl.MnZ01At[ix5];
                Btl.MnZ01At[ix5] = 0;

                Btl.MnZ02At[ix2] = Btl.MnZ02At[ix4];
                Btl.MnZ02At[ix4] = Btl.MnZ02At[ix5];
                Btl.MnZ02At[ix5] = 0;

                Btl.MnZ03At[ix2] = Btl.MnZ03At[ix4];
                Btl.MnZ03At[ix4] = Btl.MnZ03At[ix5];
                Btl.MnZ03At[ix5] = 0;

                Btl.MnZ04At[ix2] = Btl.MnZ04At[ix4];
                Btl.MnZ04At[ix4] = Btl.MnZ04At[ix5];
                Btl.MnZ04At[ix5] = 0;

                Btl.MnZ05At[ix2] = Btl.MnZ05At[ix4];
                Btl.MnZ05At[ix4] = Btl.MnZ05At[ix5];
                Btl.MnZ05At[ix5] = 0;

                Btl.MnZ06At[ix2] = Btl.MnZ06At[ix4];
                Btl.MnZ06At[ix4] = Btl.MnZ06At[ix5];
                Btl.MnZ06At[ix5] = 0;

                Btl.MnZ07At[ix2] = Btl.MnZ07At[ix4];
                Btl.MnZ07At[ix4] = Btl.MnZ07At[ix5];
                Btl.MnZ07At[ix5] = 0;

                Btl.MnZ08At[ix2] = Btl.MnZ08At[ix4];
                Btl.MnZ08At[ix4] = Btl.MnZ08At[ix5];
                Btl.MnZ08At[ix5] = 0;

                Btl.MnZ01Bre[ix2] = Btl.MnZ01Bre[ix4];
                Btl.MnZ01Bre[ix4] = Btl.MnZ01Bre[ix5];
                Btl.MnZ01Bre[ix5] = 0;

                Btl.MnZ02Bre[ix2] = Btl.MnZ02Bre[ix4];
                Btl.MnZ02Bre[ix4] = Btl.MnZ02Bre[ix5];
                Btl.MnZ02Bre[ix5] = 0;

                Btl.MnZ03Bre[ix2] = Btl.MnZ03Bre[ix4];
                Btl.MnZ03Bre[ix4] = Btl.MnZ03Bre[ix5];
                Btl.MnZ03Bre[ix5] = 0;

                Btl.MnZ04Bre[ix2] = Btl.MnZ04Bre[ix4];
                Btl.MnZ04Bre[ix4] = Btl.MnZ04Bre[ix5];
                Btl.MnZ04Bre[ix5] = 0;

                Btl.MnZ05Bre[ix2] = Btl.MnZ05Bre[ix4];
                Btl.MnZ05Bre[ix4] = Btl.MnZ05Bre[ix5];
                Btl.MnZ05Bre[ix5] = 0;

                Btl.MnZ06Bre[ix2] = Btl.MnZ06Bre[ix4];
                Btl.MnZ06Bre[ix4] = Btl.MnZ06Bre[ix5];
                Btl.MnZ06Bre[ix5] = 0;

                Btl.MnZ07Bre[ix2] = Btl.MnZ07Bre[ix4];
                Btl.MnZ07Bre[ix4] = Btl.MnZ07Bre[ix5];
                Btl.MnZ07Bre[ix5] = 0;

                Btl.MnZ08Bre[ix2] = Btl.MnZ08Bre[ix4];
                Btl.MnZ08Bre[ix4] = Btl.MnZ08Bre[ix5];
                Btl.MnZ08Bre[ix5] = 0;

                Btl.MnZ11Bre[ix2] = Btl.MnZ11Bre[ix4];
                Btl.MnZ11Bre[ix4] = Btl.MnZ11Bre[ix5];
                Btl.MnZ11Bre[ix5] = 0;

                Btl.MnZ12Bre[ix2] = Btl.MnZ12Bre[ix4];
                Btl.MnZ12Bre[ix4] = Btl.MnZ12Bre[ix5];
                Btl.MnZ12Bre[ix5] = 0;

                Btl.MnZ13Bre[ix2] = Btl.MnZ13Bre[ix4];
                Btl.MnZ13Bre[ix4] = Btl.MnZ13Bre[ix5];
                Btl.MnZ13Bre[ix5] = 0;

                Btl.MnZ14Bre[ix2] = Btl.MnZ14Bre[ix4];
                Btl.MnZ14Bre[ix4] = Btl.MnZ14Bre[ix5];
                Btl.MnZ14Bre[ix5] = 0;

                Btl.MnZ15Bre[ix2] = Btl.MnZ15Bre[ix4];
                Btl.MnZ15Bre[ix4] = Btl.MnZ15Bre[ix5];
                Btl.MnZ15Bre[ix5] = 0;

                Btl.MnZ16Bre[ix2] = Btl.MnZ16Bre[ix4];
                Btl.MnZ16Bre[ix4] = Btl.MnZ16Bre[ix5];
                Btl.MnZ16Bre[ix5] = 0;

                Btl.MnZ17Bre[ix2] = Btl.MnZ17Bre[ix4];
                Btl.MnZ17Bre[ix4] = Btl.MnZ17Bre[ix5];
                Btl.MnZ17Bre[ix5] = 0;

                Btl.MnJty01[ix2] = Btl.MnJty01[ix4];
                Btl.MnJty01[ix4] = Btl.MnJty01[ix5];
                Btl.MnJty01[ix5] = 0;

                Btl.MnJty02[ix2] = Btl.MnJty02[ix4];
                Btl.MnJty02[ix4] = Btl.MnJty02[ix5];
                Btl.MnJty02[ix5] = 0;

                Btl.MnJty03[ix2] = Btl.MnJty03[ix4];
                Btl.MnJty03[ix4] = Btl.MnJty03[ix5];
                Btl.MnJty03[ix5] = 0;

                Btl.MnJty04[ix2] = Btl.MnJty04[ix4];
                Btl.MnJty04[ix4] = Btl.MnJty04[ix5];
                Btl.MnJty04[ix5] = 0;

                Btl.MnJty05[ix2] = Btl.MnJty05[ix4];
                Btl.MnJty05[ix4] = Btl.MnJty05[ix5];
                Btl.MnJty05[ix5] = 0;

                Btl.MnJty06[ix2] = Btl.MnJty06[ix4];
                Btl.MnJty06[ix4] = Btl.MnJty06[ix5];
                Btl.MnJty06[ix5] = 0;

                Btl.MnJty07[ix2] = Btl.MnJty07[ix4];
                Btl.MnJty07[ix4] = Btl.MnJty07[ix5];
                Btl.MnJty07[ix5] = 0;

                Btl.MnJty99[ix2] = Btl.MnJty99[ix4];
                Btl.MnJty99[ix4] = Btl.MnJty99[ix5];
                Btl.MnJty99[ix5] = 0;

                Btl.MnJad06[ix2] = Btl.MnJad06[ix4];
                Btl.MnJad06[ix4] = Btl.MnJad06[ix5];
                Btl.MnJad06[ix5] = 0;

                Btl.MnJad07[ix2] = Btl.MnJad07[ix4];
                Btl.MnJad07[ix4] = Btl.MnJad07[ix5];
                Btl.MnJad07[ix5] = 0;

                Btl.MnJad08[ix2] = Btl.MnJad08[ix4];
                Btl.MnJad08[ix4] = Btl.MnJad08[ix5];
                Btl.MnJad08[ix5] = 0;

                Btl.MnJad09[ix2] = Btl.MnJad09[ix4];
                Btl.MnJad09[ix4] = Btl.MnJad09[ix5];
                Btl.MnJad09[ix5] = 0;

                Btl.MnJad10[ix2] = Btl.MnJad10[ix4];
                Btl.MnJad10[ix4] = Btl.MnJad10[ix5];
                Btl.MnJad10[ix5] = 0;

                Btl.MnJad11[ix2] = Btl.MnJad11[ix4];
                Btl.MnJad11[ix4] = Btl.MnJad11[ix5];
                Btl.MnJad11[ix5] = 0;

                Btl.MnJad12[ix2] = Btl.MnJad12[ix4];
                Btl.MnJad12[ix4] = Btl.MnJad12[ix5];
                Btl.MnJad12[ix5] = 0;

                Btl.MnJad13[ix2] = Btl.MnJad13[ix4];
                Btl.MnJad13[ix4] = Btl.MnJad13[ix5];
                Btl.MnJad13[ix5] = 0;

                Btl.MnJad14[ix2] = Btl.MnJad14[ix4];
                Btl.MnJad14[ix4] = Btl.MnJad14[ix5];
                Btl.MnJad14[ix5] = 0;

                Btl.MnJad15[ix2] = Btl.MnJad15[ix4];
                Btl.MnJad15[ix4] = Btl.MnJad15[ix5];
                Btl.MnJad15[ix5] = 0;

                Btl.MnMeity[ix2] = Btl.MnMeity[ix4];
                Btl.MnMeity[ix4] = Btl.MnMeity[ix5];
                Btl.MnMeity[ix5] = 0;

                Btl.MnKaihi[ix2] = Btl.MnKaihi[ix4];
                Btl.MnKaihi[ix4] = Btl.MnKaihi[ix5];
                Btl.MnKaihi[ix5] = 0;

                Btl.MnBougo[ix2] = Btl.MnBougo[ix4];
                Btl.MnBougo[ix4] = Btl.MnBougo[ix5];
                Btl.MnBougo[ix5] = 0;

                Btl.MnCRate[ix2] = Btl.MnCRate[ix4];
                Btl.MnCRate[ix4] = Btl.MnCRate[ix5];
                Btl.MnCRate[ix5] = 0;

                Btl.MnJtyIJ[ix2] = Btl.MnJtyIJ[ix4];
                Btl.MnJtyIJ[ix4] = Btl.MnJtyIJ[ix5];
                Btl.MnJtyIJ[ix5] = 0;
            }

            if (wix == 2)
            {
                short ix4 = (short)(wix + 1);
                if (ix2 == 21)
                {
                    Btl.MnID[wix] = Btl.MnID[ix4];
                    Btl.MnID[ix4] = -1;
                    Btl.MnIx[wix] = Btl.MnIx[ix4];
                    Btl.MnIx[ix4] = -1;
                    Btl.MnKz[wix] = Btl.MnKz[ix4];
                    Btl.MnKz[ix4] = -1;
                    Btl.MnKzMv[wix] = Btl.MnKzMv[ix4];
                    Btl.MnKzMv[ix4] = -1;
                    Btl.MnSkNn[wix] = Btl.MnSkNn[ix4];
                    Btl.MnSkNn[ix4] = -1;
                    Btl.MnSkSW[wix] = Btl.MnSkSW[ix4];
                    Btl.MnSkSW[ix4] = -1;
                }

                ix4 = (short)(ix2 + 10);
                Btl.MnMaxHP[ix2] = Btl.MnMaxHP[ix4];
                Btl.MnMaxHP[ix4] = -1;
                Btl.MnNowHP[ix2] = Btl.MnNowHP[ix4];
                Btl.MnNowHP[ix4] = -1;
                Btl.MnMaxMP[ix2] = Btl.MnMaxMP[ix4];
                Btl.MnMaxMP[ix4] = -1;
                Btl.MnNowMP[ix2] = Btl.MnNowMP[ix4];
                Btl.MnNowMP[ix4] = -1;

                Btl.MnActID[ix2] = Btl.MnActID[ix4];
                Btl.MnActID[ix4] = -1;

                Btl.MnTaiSW[ix2] = Btl.MnTaiSW[ix4];
                Btl.MnTaiSW[ix4] = -1;

                Btl.MnPowMv[ix2] = Btl.MnPowMv[ix4];
                Btl.MnPowMv[ix4] = 0;

                Btl.MnDexMv[ix2] = Btl.MnDexMv[ix4];
                Btl.MnDexMv[ix4] = 0;

                Btl.MnQuiMv[ix2] = Btl.MnQuiMv[ix4];
                Btl.MnQuiMv[ix4] = 0;

                Btl.MnDurMv[ix2] = Btl.MnDurMv[ix4];
                Btl.MnDurMv[ix4] = 0;

                Btl.MnVitMv[ix2] = Btl.MnVitMv[ix4];
                Btl.MnVitMv[ix4] = 0;

                Btl.MnIntMv[ix2] = Btl.MnIntMv[ix4];
                Btl.MnIntMv[ix4] = 0;

                Btl.MnMapMv[ix2] = Btl.MnMapMv[ix4];
                Btl.MnMapMv[ix4] = 0;

                Btl.MnFaiMv[ix2] = Btl.MnFaiMv[ix4];
                Btl.MnFaiMv[ix4] = 0;

                Btl.MnSppMv[ix2] = Btl.MnSppMv[ix4];
                Btl.MnSppMv[ix4] = 0;

                Btl.MnMenMv[ix2] = Btl.MnMenMv[ix4];
                Btl.MnMenMv[ix4] = 0;

                Btl.MnLucMv[ix2] = Btl.MnLucMv[ix4];
                Btl.MnLucMv[ix4] = 0;

                Btl.MnZ01At[ix2] = Btl.MnZ01At[ix4];
                Btl.MnZ01At[ix4] = 0;

                Btl.MnZ02At[ix2] = Btl.MnZ02At[ix4];
                Btl.MnZ02At[ix4] = 0;

                Btl.MnZ03At[ix2] = Btl.MnZ03At[ix4];
                Btl.MnZ03At[ix4] = 0;

                Btl.MnZ04At[ix2] = Btl.MnZ04At[ix4];
                Btl.MnZ04At[ix4] = 0;

                Btl.MnZ05At[ix2] = Btl.MnZ05At[ix4];
                Btl.MnZ05At[ix4] = 0;

                Btl.MnZ06At[ix2] = Btl.MnZ06At[ix4];
                Btl.MnZ06At[ix4] = 0;

                Btl.MnZ07At[ix2] = Btl.MnZ07At[ix4];
                Btl.MnZ07At[ix4] = 0;

                Btl.MnZ08At[ix2] = Btl.MnZ08At[ix4];
                Btl.MnZ08At[ix4] = 0;

                Btl.MnZ01Bre[ix2] = Btl.MnZ01Bre[ix4];
                Btl.MnZ01Bre[ix4] = 0;

                Btl.MnZ02Bre[ix2] = Btl.MnZ02Bre[ix4];
                Btl.MnZ02Bre[ix4] = 0;

                Btl.MnZ03Bre[ix2] = Btl.MnZ03Bre[ix4];
                Btl.MnZ03Bre[ix4] = 0;

                Btl.MnZ04Bre[ix2] = Btl.MnZ04Bre[ix4];
                Btl.MnZ04Bre[ix4] = 0;

                Btl.MnZ05Bre[ix2] = Btl.MnZ05Bre[ix4];
                Btl.MnZ05Bre[ix4] = 0;

                Btl.MnZ06Bre[ix2] = Btl.MnZ06Bre[ix4];
                Btl.MnZ06Bre[ix4] = 0;

                Btl.MnZ07Bre[ix2] = Btl.MnZ07Bre[ix4];
                Btl.MnZ07Bre[ix4] = 0;

                Btl.MnZ08Bre[ix2] = Btl.MnZ08Bre[ix4];
                Btl.MnZ08Bre[ix4] = 0;

                Btl.MnZ11Bre[ix2] = Btl.MnZ11Bre[ix4];
                Btl.MnZ11Bre[ix4] = 0;

                Btl.MnZ12Bre[ix2] = Btl.MnZ12Bre[ix4];
                Btl.MnZ12Bre[ix4] = 0;

                Btl.MnZ13Bre[ix2] = Btl.MnZ13Bre[ix4];
                Btl.MnZ13Bre[ix4] = 0;

                Btl.MnZ14Bre[ix2] = Btl.MnZ14Bre[ix4];
                Btl.MnZ14Bre[ix4] = 0;

                Btl.MnZ15Bre[ix2] = Btl.MnZ15Bre[ix4];
                Btl.MnZ15Bre[ix4] = 0;

                Btl.MnZ16Bre[ix2] = Btl.MnZ16Bre[ix4];
                Btl.MnZ16Bre[ix4] = 0;

                Btl.MnZ17Bre[ix2] = Btl.MnZ17Bre[ix4];
                Btl.MnZ17Bre[ix4] = 0;

                Btl.MnJty01[ix2] = Btl.MnJty01[ix4];
                Btl.MnJty01[ix4] = 0;

                Btl.MnJty02[ix2] = Btl.MnJty02[ix4];
                Btl.MnJty02[ix4] = 0;

                Btl.MnJty03[ix2] = Btl.MnJty03[ix4];
                Btl.MnJty03[ix4] = 0;

                Btl.MnJty04[ix2] = Btl.MnJty04[ix4];
                Btl.MnJty04[ix4] = 0;

                Btl.MnJty05[ix2] = Btl.MnJty05[ix4];
                Btl.MnJty05[ix4] = 0;

                Btl.MnJty06[ix2] = Btl.MnJty06[ix4];
                Btl.MnJty06[ix4] = 0;

                Btl.MnJty07[ix2] = Btl.MnJty07[ix4];
                Btl.MnJty07[ix4] = 0;

                Btl.MnJty99[ix2] = Btl.MnJty99[ix4];
                Btl.MnJty99[ix4] = 0;

                Btl.MnJad06[ix2] = Btl.MnJad06[ix4];
                Btl.MnJad06[ix4] = 0;

                Btl.MnJad07[ix2] = Btl.MnJad07[ix4];
                Btl.MnJad07[ix4] = 0;

                Btl.MnJad08[ix2] = Btl.MnJad08[ix4];
                Btl.MnJad08[ix4] = 0;

                Btl.MnJad09[ix2] = Btl.MnJad09[ix4];
                Btl.MnJad09[ix4] = 0;

                Btl.MnJad10[ix2] = Btl.MnJad10[ix4];
                Btl.MnJad10[ix4] = 0;

                Btl.MnJad11[ix2] = Btl.MnJad11[ix4];
                Btl.MnJad11[ix4] = 0;

                Btl.MnJad12[ix2] = Btl.MnJad12[ix4];
                Btl.MnJad12[ix4] = 0;

                Btl.MnJad13[ix2] = Btl.MnJad13[ix4];
                Btl.MnJad13[ix4] = 0;

                Btl.MnJad14[ix2] = Btl.MnJad14[ix4];
                Btl.MnJad14[ix4] = 0;

                Btl.MnJad15[ix2] = Btl.MnJad15[ix4];
                Btl.MnJad15[ix4] = 0;

                Btl.MnMeity[ix2] = Btl.MnMeity[ix4];
                Btl.MnMeity[ix4] = 0;

                Btl.MnKaihi[ix2] = Btl.MnKaihi[ix4];
                Btl.MnKaihi[ix4] = 0;

                Btl.MnBougo[ix2] = Btl.MnBougo[ix4];
                Btl.MnBougo[ix4] = 0;

                Btl.MnCRate[ix2] = Btl.MnCRate[ix4];
                Btl.MnCRate[ix4] = 0;

                Btl.MnJtyIJ[ix2] = Btl.MnJtyIJ[ix4];
                Btl.MnJtyIJ[ix4] = 0;
            }

            // For wix 3, nothing lies behind the line, so its per-line values and positions 1 to 9
            // are simply cleared.
            if (wix == 3)
            {
                if (ix2 == 31)
                {
                    Btl.MnID[wix] = -1;
                    Btl.MnIx[wix] = -1;
                    Btl.MnKz[wix] = -1;
                    Btl.MnKzMv[wix] = -1;
                    Btl.MnSkNn[wix] = -1;
                    Btl.MnSkSW[wix] = -1;
                }

                Btl.MnMaxHP[ix2] = -1;
                Btl.MnNowHP[ix2] = -1;
                Btl.MnMaxMP[ix2] = -1;
                Btl.MnNowMP[ix2] = -1;

                Btl.MnActID[ix2] = -1;

                Btl.MnTaiSW[ix2] = -1;

                Btl.MnPowMv[ix2] = 0;

                Btl.MnDexMv[ix2] = 0;

                Btl.MnQuiMv[ix2] = 0;

                Btl.MnDurMv[ix2] = 0;

                Btl.MnVitMv[ix2] = 0;

                Btl.MnIntMv[ix2] = 0;

                Btl.MnMapMv[ix2] = 0;

                Btl.MnFaiMv[ix2] = 0;

                Btl.MnSppMv[ix2] = 0;

                Btl.MnMenMv[ix2] = 0;

                Btl.MnLucMv[ix2] = 0;

                Btl.MnZ01At[ix2] = 0;

                Btl.MnZ02At[ix2] = 0;

                Btl.MnZ03At[ix2] = 0;

                Btl.MnZ04At[ix2] = 0;

                Btl.MnZ05At[ix2] = 0;

                Btl.MnZ06At[ix2] = 0;

                Btl.MnZ07At[ix2] = 0;

                Btl.MnZ08At[ix2] = 0;

                Btl.MnZ01Bre[ix2] = 0;

                Btl.MnZ02Bre[ix2] = 0;

                Btl.MnZ03Bre[ix2] = 0;

                Btl.MnZ04Bre[ix2] = 0;

                Btl.MnZ05Bre[ix2] = 0;

                Btl.MnZ06Bre[ix2] = 0;

                Btl.MnZ07Bre[ix2] = 0;

                Btl.MnZ08Bre[ix2] = 0;

                Btl.MnZ11Bre[ix2] = 0;

                Btl.MnZ12Bre[ix2] = 0;

                Btl.MnZ13Bre[ix2] = 0;

                Btl.MnZ14Bre[ix2] = 0;

                Btl.MnZ15Bre[ix2] = 0;

                Btl.MnZ16Bre[ix2] = 0;

                Btl.MnZ17Bre[ix2] = 0;

                Btl.MnJty01[ix2] = 0;

                Btl.MnJty02[ix2] = 0;

                Btl.MnJty03[ix2] = 0;

                Btl.MnJty04[ix2] = 0;

                Btl.MnJty05[ix2] = 0;

                Btl.MnJty06[ix2] = 0;

                Btl.MnJty07[ix2] = 0;

                Btl.MnJty99[ix2] = 0;

                Btl.MnJad06[ix2] = 0;

                Btl.MnJad07[ix2] = 0;

                Btl.MnJad08[ix2] = 0;

                Btl.MnJad09[ix2] = 0;

                Btl.MnJad10[ix2] = 0;

                Btl.MnJad11[ix2] = 0;

                Btl.MnJad12[ix2] = 0;

                Btl.MnJad13[ix2] = 0;

                Btl.MnJad14[ix2] = 0;

                Btl.MnJad15[ix2] = 0;

                Btl.MnMeity[ix2] = 0;

                Btl.MnKaihi[ix2] = 0;

                Btl.MnBougo[ix2] = 0;

                Btl.MnCRate[ix2] = 0;

                Btl.MnJtyIJ[ix2] = 0;
            }
        }
    }

    /// <summary>
    /// 識別
    /// </summary>

    public static void BtlSikibetu()
    {
        // Advances monster identification. The party's best effective intelligence plus fixed
        // bonuses forms a base. Each monster line then gets up to two random checks against
        // MnSkNn, which can move MnSkSW from 0 to 1 and from 1 to 2. Hyouka, HyoukaMadoMNS and
        // HyoukaSaigenLv record whether any eligible member supplied the matching bonus.
        short Hyouka = 0;
        short HyoukaMadoMNS = 0;
        short HyoukaMeikaPC = 0;
        short HyoukaSaigenLv = 0;
        
        short stPTID = CDB.CDB50ETC.SW[3];
        short wIxPT = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,stPTID);
        
        for (short ix = 0; ix < 6; ix++)
        {
            short wPCID = 0;
            short wIxPC = 0;
            short wINTmv = 0;

            if (ix == 0) wPCID = CDB.CDB05Syozoku.PC01[wIxPT];
            if (ix == 1) wPCID = CDB.CDB05Syozoku.PC02[wIxPT];
            if (ix == 2) wPCID = CDB.CDB05Syozoku.PC03[wIxPT];
            if (ix == 3) wPCID = CDB.CDB05Syozoku.PC04[wIxPT];
            if (ix == 4) wPCID = CDB.CDB05Syozoku.PC05[wIxPT];
            if (ix == 5) wPCID = CDB.CDB05Syozoku.PC06[wIxPT];
            wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);

            // A member is skipped when the slot is empty, the ID is not found, or any of Jty01,
            // Jty03 and Jty05 to Jty09 is set. Jty02 and Jty04 do not exclude a member.
            if (wPCID <= 0) continue;
            if (wIxPC <= -1) continue;
            if (CDB.CDB01PC.Jty01[wIxPC] >= 1) continue;
            if (CDB.CDB01PC.Jty03[wIxPC] >= 1) continue;
            if (CDB.CDB01PC.Jty05[wIxPC] >= 1) continue;
            if (CDB.CDB01PC.Jty06[wIxPC] >= 1) continue;
            if (CDB.CDB01PC.Jty07[wIxPC] >= 1) continue;
            if (CDB.CDB01PC.Jty08[wIxPC] >= 1) continue;
            if (CDB.CDB01PC.Jty09[wIxPC] >= 1) continue;

            string[] wkBHStr = CKansu.ItemHosei(wPCID).Split(',');

            // Effective intelligence is the base Int, plus PcIntMv for this party slot, plus field
            // 5 of the ItemHosei string. short.Parse throws if that field is not a whole number
            // within short range.
            wINTmv = (short)(CDB.CDB01PC.Int[wIxPC] + Btl.PcIntMv[ix]);
            wINTmv += short.Parse(wkBHStr[5]);

            // Only the highest value among eligible members is kept. Values of 0 or below never
            // replace the starting 0.
            if (HyoukaMeikaPC < wINTmv) HyoukaMeikaPC = wINTmv;

            // The skill check is repeated for each member until one returns a non-zero result;
            // after that HyoukaMadoMNS no longer changes. Only a result of exactly 1 earns the
            // bonus below.
            if (HyoukaMadoMNS == 0)HyoukaMadoMNS = CKansu2.SkillCheckPC(wPCID, 21, 1);
            if (HyoukaSaigenLv == 0 && CDB.CDB01PC.Jad01[wIxPC] >= 1)HyoukaSaigenLv = 1;
            if (Hyouka == 0 && CDB.CDB01PC.Jad05[wIxPC] >= 1)Hyouka = 1;
        }

        // ここに捻じ込みます
        if (HyoukaMadoMNS == 1) HyoukaMeikaPC += 10;
        // Bonuses stack: 10 for the skill, 10 if any member has Jad01, and 2000 if any member has
        // Jad05. The round number is then added and the total is capped at 2000. Example: best 14
        // with the skill in round 3 gives 14 + 10 + 3 = 27; any Jad05 member forces 2000.
        if (HyoukaSaigenLv == 1) HyoukaMeikaPC += 10;
        if (Hyouka == 1) HyoukaMeikaPC += 2000;
	
        HyoukaMeikaPC += Btl.Round;
        if (HyoukaMeikaPC >= 2000) HyoukaMeikaPC = 2000;

        for (short ix = 0; ix < 4; ix++)
        {
            // Checks only lines whose MnID and MnIx are not -1 and whose MnSkSW has not yet
            // reached 2. An MnID of 0 passes this test.
            if (Btl.MnID[ix] <= -1) continue;
            if (Btl.MnIx[ix] <= -1) continue;
            if (Btl.MnSkSW[ix] >= 2) continue;
            // Each check adds a fresh CreDiceZoro(2, 10) result to the base and succeeds when
            // MnSkNn is not above the sum. The second check sees the value the first may have just
            // set, so one call can take a line from 0 to 2. Example: base 27 and MnSkNn 30 with a
            // first draw of 5 gives 32 and sets 1; a second draw of 2 gives 29 and leaves it at 1.
            short wkHyoukaMeikaMns = (short)(HyoukaMeikaPC + CRan.CreDiceZoro(2, 10));

            if (Btl.MnSkSW[ix] == 0 && Btl.MnSkNn[ix] <= wkHyoukaMeikaMns) Btl.MnSkSW[ix] = 1;
            wkHyoukaMeikaMns = (short)(HyoukaMeikaPC + CRan.CreDiceZoro(2, 10));
            if (Btl.MnSkSW[ix] == 1 && Btl.MnSkNn[ix] <= wkHyoukaMeikaMns) Btl.MnSkSW[ix]= 2;
        }
    }

    /// <summary>
    /// スピードを持たせる
    /// </summary>

    public static void BtlSpeedSetHangeki(short wSpNo,short wSpIx,short wMnLn)
    {
        // Inserts a party action directly after a queued monster action and gives party slot wSpNo
        // a fixed command. The queue must have room at the end: if its last entry is not -1, the
        // call only sets UDB.wkArea.wkAreaInt[8] to 0 and returns.
        if (Btl.BtlSpSw[Btl.BtlSpLen - 1] != -1)
        {
            UDB.wkArea.wkAreaInt[8] = 0;
            return;
        }

        short ix2 = -1;

        // Scanning from the end toward the front, each entry is moved one place later until the
        // entry before the scan point is a monster entry (side 2) whose actor number equals wSpIx.
        // The gap then sits directly after that entry. The shift test accepts any side value of -1
        // or more. Example: with entries at 0 to 4 and the match at 2, entries 3 and 4 move to 4
        // and 5 and the new entry goes to 3.
        for (short ix = (short)(Btl.BtlSpLen - 1); ix > 0; ix--)
        {
            if (Btl.BtlSpNo[ix - 1] == wSpIx && Btl.BtlSpSw[ix - 1] == 2)
            {
                ix2 = ix;
                break;
            }

            if (Btl.BtlSpSw[ix - 1] >= -1)
            {
                Btl.BtlSpSw[ix] = Btl.BtlSpSw[ix - 1];
                Btl.BtlSpSw[ix - 1] = -1;
                Btl.BtlSpNo[ix] = Btl.BtlSpNo[ix - 1];
                Btl.BtlSpNo[ix - 1] = -1;
                Btl.BtlSpPt[ix] = Btl.BtlSpPt[ix - 1];
                Btl.BtlSpPt[ix - 1] = -1;
            }
        }

        // When no matching entry is found, wkAreaInt[8] is set to 0 and nothing is inserted. A
        // successful insertion does not write wkAreaInt[8].
        if (ix2 <= -1)
        {
            UDB.wkArea.wkAreaInt[8] = 0;
            return;
        }

        // The inserted entry is a party entry for slot wSpNo. It takes the speed stored at queue
        // position wSpIx, so wSpIx must be a valid queue index.
        Btl.BtlSpSw[ix2] = 1;
        Btl.BtlSpNo[ix2] = wSpNo;
        Btl.BtlSpPt[ix2] = Btl.BtlSpPt[wSpIx];

        // The slot's previous command flag, action and both targets are saved as comma-separated
        // text in wkAreaStr[8], in the order PcComIn, PcActID, PcTa1SW, PcTa2SW, for example
        // 1,40,2,-1. The slot then gets command flag 1, action 1, first target wMnLn and no second
        // target (-1).
        UDB.wkArea.wkAreaStr[8] = "";
        UDB.wkArea.wkAreaStr[8] += Btl.PcComIn[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[8] += Btl.PcActID[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[8] += Btl.PcTa1SW[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[8] += Btl.PcTa2SW[wSpNo];

        Btl.PcComIn[wSpNo] = 1;
        Btl.PcActID[wSpNo] = 1;
        Btl.PcTa1SW[wSpNo] = wMnLn;
        Btl.PcTa2SW[wSpNo] = -1;
    }

    /// <summary>
    /// スピードを持たせる（攻撃連少）
    /// </summary>

    public static void BtlSpeedSetRenzoku(short wSpNo,short wSpIx,short wMnLn)
    {
        // Same insertion as BtlSpeedSetHangeki, except that the entry searched for is a party
        // entry (side 1) whose actor number is wSpIx, so the extra action follows that party
        // member's own action. A full queue, a missing match and the saved command all use index 8
        // of the wkArea arrays, as in BtlSpeedSetHangeki.
        if (Btl.BtlSpSw[Btl.BtlSpLen - 1] != -1)
        {
            UDB.wkArea.wkAreaInt[8] = 0;
            return;
        }

        short ix2 = -1;

        for (short ix = (short)(Btl.BtlSpLen - 1); ix > 0; ix--)
        {
            // Side 1 is matched here, where BtlSpeedSetHangeki looks for side 2; the shifting and
            // insertion steps are identical.
            if (Btl.BtlSpNo[ix - 1] == wSpIx && Btl.BtlSpSw[ix - 1] == 1)
            {
                ix2 = ix;
                break;
            }

            if (Btl.BtlSpSw[ix - 1] >= -1)
            {
                Btl.BtlSpSw[ix] = Btl.BtlSpSw[ix - 1];
                Btl.BtlSpSw[ix - 1] = -1;
                Btl.BtlSpNo[ix] = Btl.BtlSpNo[ix - 1];
                Btl.BtlSpNo[ix - 1] = -1;
                Btl.BtlSpPt[ix] = Btl.BtlSpPt[ix - 1];
                Btl.BtlSpPt[ix - 1] = -1;
            }
        }

        if (ix2 <= -1)
        {
            UDB.wkArea.wkAreaInt[8] = 0;
            return;
        }

        Btl.BtlSpSw[ix2] = 1;
        Btl.BtlSpNo[ix2] = wSpNo;
        Btl.BtlSpPt[ix2] = Btl.BtlSpPt[wSpIx];

        UDB.wkArea.wkAreaStr[8] = "";
        UDB.wkArea.wkAreaStr[8] += Btl.PcComIn[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[8] += Btl.PcActID[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[8] += Btl.PcTa1SW[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[8] += Btl.PcTa2SW[wSpNo];

        Btl.PcComIn[wSpNo] = 1;
        Btl.PcActID[wSpNo] = 1;
        Btl.PcTa1SW[wSpNo] = wMnLn;
        Btl.PcTa2SW[wSpNo] = -1;
    }

    /// <summary>
    /// スピードを持たせる（支援）
    /// </summary>

    public static void BtlSpeedSetSien(short wSpNo, short wSpIx, short wMnLn)
    {
        // Same as BtlSpeedSetRenzoku but reports through index 7. A full queue or a missing match
        // sets wkAreaInt[7] to 0 and empties wkAreaStr[7], and a successful insertion saves the
        // previous command in wkAreaStr[7].
        if (Btl.BtlSpSw[Btl.BtlSpLen - 1] != -1)
        {
            UDB.wkArea.wkAreaInt[7] = 0;
            UDB.wkArea.wkAreaStr[7] = "";
            return;
        }

        short ix2 = -1;

        for (short ix = (short)(Btl.BtlSpLen - 1); ix > 0; ix--)
        {
            if (Btl.BtlSpNo[ix - 1] == wSpIx && Btl.BtlSpSw[ix - 1] == 1)
            {
                ix2 = ix;
                break;
            }

            if (Btl.BtlSpSw[ix - 1] >= -1)
            {
                Btl.BtlSpSw[ix] = Btl.BtlSpSw[ix - 1];
                Btl.BtlSpSw[ix - 1] = -1;
                Btl.BtlSpNo[ix] = Btl.BtlSpNo[ix - 1];
                Btl.BtlSpNo[ix - 1] = -1;
                Btl.BtlSpPt[ix] = Btl.BtlSpPt[ix - 1];
                Btl.BtlSpPt[ix - 1] = -1;
            }
        }

        if (ix2 <= -1)
        {
            UDB.wkArea.wkAreaInt[7] = 0;
            UDB.wkArea.wkAreaStr[7] = "";
            return;
        }

        Btl.BtlSpSw[ix2] = 1;
        Btl.BtlSpNo[ix2] = wSpNo;
        Btl.BtlSpPt[ix2] = Btl.BtlSpPt[wSpIx];

        // wkAreaStr[7] is rebuilt from empty, so any command saved there earlier is replaced; the
        // order of the four values matches the other two insertion methods.
        UDB.wkArea.wkAreaStr[7] = "";
        UDB.wkArea.wkAreaStr[7] += Btl.PcComIn[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[7] += Btl.PcActID[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[7] += Btl.PcTa1SW[wSpNo] + ",";
        UDB.wkArea.wkAreaStr[7] += Btl.PcTa2SW[wSpNo];

        Btl.PcComIn[wSpNo] = 1;
        Btl.PcActID[wSpNo] = 1;
        Btl.PcTa1SW[wSpNo] = wMnLn;
        Btl.PcTa2SW[wSpNo] = -1;
    }



    /// <summary>
    /// ＰＣのアクションキャンセル
    /// </summary>

    public static void BtlPcActCancel()
    {
        // Cancels the queued actions of party members who cannot act. Members are found through
        // Btl.PcID, which BtlInfoFormat sets to -1, so it has to be filled for the current battle
        // first. A slot whose ID is not found in CDB01PC is skipped.
        for (short ix = 0; ix < 6; ix++)
        {
            short wIx = (short)Array.IndexOf(CDB.CDB01PC .ID, Btl.PcID[ix]);
            short SW = 0;
            if (wIx <= -1) continue;

            // HP of 0 or less, or any of Jty01, Jty05, Jty06, Jty07, Jty08 or Jty09, cancels the
            // member's actions; Jty02, Jty03 and Jty04 do not.
            if (CDB.CDB01PC.NowHP[wIx] <= 0) SW = 1;
            if (CDB.CDB01PC.Jty01[wIx] >= 1) SW = 1;
            if (CDB.CDB01PC.Jty05[wIx] >= 1) SW = 1;
            if (CDB.CDB01PC.Jty06[wIx] >= 1) SW = 1;
            if (CDB.CDB01PC.Jty07[wIx] >= 1) SW = 1;
            if (CDB.CDB01PC.Jty08[wIx] >= 1) SW = 1;
            if (CDB.CDB01PC.Jty09[wIx] >= 1) SW = 1;

            if (SW >= 1)
            {
                // Every party entry in the queue with this slot number gets actor -1, including
                // entries before BtlSpIx. The side value stays 1, so BtlDBDisp still lists the
                // row.
                for (short ix2 = 0; ix2 < Btl.BtlSpLen; ix2++)
                {
                    if (Btl.BtlSpSw[ix2] == 1 && Btl.BtlSpNo[ix2] == ix&&SW == 1) Btl.BtlSpNo[ix2] = -1;
                }
            }
        }
    }

    /// <summary>
    /// 移動ＰＣライン変更
    /// </summary>

    public static void BtlPtTaiUpdate()
    {
        // Reorders the current party in CDB05Syozoku so members with higher state codes move
        // toward the back, and swaps the matching Btl.Pc battle arrays so they stay with each
        // character. hyouNum counts the filled slots among PC01 to PC06, and the scan covers only
        // the first hyouNum slots.
        short PTID = CDB.CDB50ETC.SW[3];
        short wIxPT = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, PTID);
        short hyouNum = 0;

        if (CDB.CDB05Syozoku.PC01[wIxPT] >= 1)hyouNum++;
        if (CDB.CDB05Syozoku.PC02[wIxPT] >= 1)hyouNum++;
        if (CDB.CDB05Syozoku.PC03[wIxPT] >= 1)hyouNum++;
        if (CDB.CDB05Syozoku.PC04[wIxPT] >= 1)hyouNum++;
        if (CDB.CDB05Syozoku.PC05[wIxPT] >= 1)hyouNum++;
        if (CDB.CDB05Syozoku.PC06[wIxPT] >= 1)hyouNum++;

        while (true)
        {
            short SW = 0;
            // Each pass looks for the first pair in which an earlier member has a higher state
            // code than a later one. After a swap the inner loop stops and SW is set, and the
            // while loop runs another full pass. The loop ends after a pass that makes no swap.
            for (short ix = 0; ix < hyouNum; ix++)
            {
                short wID = -1;
                short SutaIx = -1;
                short AA = -1;
                if (ix == 0) wID = CDB.CDB05Syozoku.PC01[wIxPT];
                if (ix == 1) wID = CDB.CDB05Syozoku.PC02[wIxPT];
                if (ix == 2) wID = CDB.CDB05Syozoku.PC03[wIxPT];
                if (ix == 3) wID = CDB.CDB05Syozoku.PC04[wIxPT];
                if (ix == 4) wID = CDB.CDB05Syozoku.PC05[wIxPT];
                if (ix == 5) wID = CDB.CDB05Syozoku.PC06[wIxPT];
                if (wID <= 0) continue;

                SutaIx = (short)Array.IndexOf(CDB.CDB01PC.ID, wID);
                // The state code is the highest of 5 to 9 whose Jty flag is set, because later
                // checks overwrite earlier ones, or -1 when none is set. A member whose code is 4
                // or less is not used as the earlier side of a pair.
                if (CDB.CDB01PC.Jty05[SutaIx] >= 1) AA = 5;
                if (CDB.CDB01PC.Jty06[SutaIx] >= 1) AA = 6;
                if (CDB.CDB01PC.Jty07[SutaIx] >= 1) AA = 7;
                if (CDB.CDB01PC.Jty08[SutaIx] >= 1) AA = 8;
                if (CDB.CDB01PC.Jty09[SutaIx] >= 1) AA = 9;
                if (AA <= 4) continue;

                for (short ix2 = (short)(ix + 1); ix2 < hyouNum; ix2++)
                {
                    short wID2 = -1;
                    short SutaIx2 = -1;
                    short AA2 = -1;
                    if (ix2 == 0) wID2 = CDB.CDB05Syozoku.PC01[wIxPT];
                    if (ix2 == 1) wID2 = CDB.CDB05Syozoku.PC02[wIxPT];
                    if (ix2 == 2) wID2 = CDB.CDB05Syozoku.PC03[wIxPT];
                    if (ix2 == 3) wID2 = CDB.CDB05Syozoku.PC04[wIxPT];
                    if (ix2 == 4) wID2 = CDB.CDB05Syozoku.PC05[wIxPT];
                    if (ix2 == 5) wID2 = CDB.CDB05Syozoku.PC06[wIxPT];
                    if (wID2 <= 0) continue;

                      SutaIx2 = (short)Array.IndexOf(CDB.CDB01PC.ID, wID2);
                    if (CDB.CDB01PC.Jty05[SutaIx2] >= 1) AA2 = 5;
                    if (CDB.CDB01PC.Jty06[SutaIx2] >= 1) AA2 = 6;
                    if (CDB.CDB01PC.Jty07[SutaIx2] >= 1) AA2 = 7;
                    if (CDB.CDB01PC.Jty08[SutaIx2] >= 1) AA2 = 8;
                    if (CDB.CDB01PC.Jty09[SutaIx2] >= 1) AA2 = 9;

                    // A later member is swapped forward only when the earlier member's code is
                    // strictly greater, so equal codes keep their order. Example: slot 0 with
                    // Jty07 (code 7) and slot 1 with no state (code -1) are swapped, putting the
                    // member without a state first.
                    if (wID == wID2) continue;
                    if (AA <= AA2) continue;

                    // The two IDs are exchanged in the party table CDB05Syozoku itself, not only
                    // in Btl's arrays, so the party order seen outside the battle changes as well.
                    if (ix == 0) CDB.CDB05Syozoku.PC01[wIxPT] = wID2;
                    if (ix2 == 0) CDB.CDB05Syozoku.PC01[wIxPT] = wID;
                    if (ix == 1) CDB.CDB05Syozoku.PC02[wIxPT] = wID2;
                    if (ix2 == 1) CDB.CDB05Syozoku.PC02[wIxPT] = wID;
                    if (ix == 2) CDB.CDB05Syozoku.PC03[wIxPT] = wID2;
                    if (ix2 == 2) CDB.CDB05Syozoku.PC03[wIxPT] = wID;
                    if (ix == 3) CDB.CDB05Syozoku.PC04[wIxPT] = wID2;
                    if (ix2 == 3) CDB.CDB05Syozoku.PC04[wIxPT] = wID;
                    if (ix == 4) CDB.CDB05Syozoku.PC05[wIxPT] = wID2;
                    if (ix2 == 4) CDB.CDB05Syozoku.PC05[wIxPT] = wID;
                    if (ix == 5) CDB.CDB05Syozoku.PC06[wIxPT] = wID2;
                    if (ix2 == 5) CDB.CDB05Syozoku.PC06[wIxPT] = wID;
                          
                    short wk = 0;
                    short wkA = 0;
                    short wkB = 0;

                    // wk becomes the PcID index of wID and wkA that of wID2, so the battle arrays
                    // of the two swapped members are exchanged.
                    if (Btl.PcID[0] == wID) wk = 0;
                    if (Btl.PcID[0] == wID2) wkA = 0;
                    if (Btl.PcID[1] == wID) wk = 1;
                    if (Btl.PcID[1] == wID2) wkA = 1;
                    if (Btl.PcID[2] == wID) wk = 2;
                    if (Btl.PcID[2] == wID2) wkA = 2;
                    if (Btl.PcID[3] == wID) wk = 3;
                    if (Btl.PcID[3] == wID2) wkA = 3;
                    if (Btl.PcID[4] == wID) wk = 4;
                    if (Btl.PcID[4] == wID2) wkA = 4;
                    if (Btl.PcID[5] == wID) wk = 5;
                    if (Btl.PcID[5] == wID2) wkA = 5;

                    // Every per-slot Btl.Pc array is then exchanged between wk and wkA, so
                    // modifiers, targets and images follow their owner to the new slot.
                    wkB = Btl.PcID[wk];
                    Btl.PcID[wk] = Btl.PcID[wkA];
                    Btl.PcID[wkA] = wkB;

                    wkB = Btl.PcComIn[wk];
                    Btl.PcComIn[wk] = Btl.PcComIn[wkA];
                    Btl.PcComIn[wkA] = wkB;

                    wkB = Btl.PcActID[wk];
                    Btl.PcActID[wk] = Btl.PcActID[wkA];
                    Btl.PcActID[wkA] = wkB;

                    wkB = Btl.PcTa1SW[wk];
                    Btl.PcTa1SW[wk] = Btl.PcTa1SW[wkA];
                    Btl.PcTa1SW[wkA] = wkB;

                    wkB = Btl.PcTa2SW[wk];
                    Btl.PcTa2SW[wk] = Btl.PcTa2SW[wkA];
                    Btl.PcTa2SW[wkA] = wkB;

                    wkB = Btl.PcKaku1[wk];
                    Btl.PcKaku1[wk] = Btl.PcKaku1[wkA];
                    Btl.PcKaku1[wkA] = wkB;

                    wkB = Btl.PcKaku2[wk];
                    Btl.PcKaku2[wk] = Btl.PcKaku2[wkA];
                    Btl.PcKaku2[wkA] = wkB;

                    wkB = Btl.PcKaku3[wk];
                    Btl.PcKaku3[wk] = Btl.PcKaku3[wkA];
                    Btl.PcKaku3[wkA] = wkB;

                    wkB = Btl.PcKaRi[wk];
                    Btl.PcKaRi[wk] = Btl.PcKaRi[wkA];
                    Btl.PcKaRi[wkA] = wkB;

                    wkB = Btl.PcPowMv[wk];
                    Btl.PcPowMv[wk] = Btl.PcPowMv[wkA];
                    Btl.PcPowMv[wkA] = wkB;

                    wkB = Btl.PcDexMv[wk];
                    Btl.PcDexMv[wk] = Btl.PcDexMv[wkA];
                    Btl.PcDexMv[wkA] = wkB;

                    wkB = Btl.PcQuiMv[wk];
                    Btl.PcQuiMv[wk] = Btl.PcQuiMv[wkA];
                    Btl.PcQuiMv[wkA] = wkB;

                    wkB = Btl.PcDurMv[wk];
                    Btl.PcDurMv[wk] = Btl.PcDurMv[wkA];
                    Btl.PcDurMv[wkA] = wkB;

                    wkB = Btl.PcVitMv[wk];
                    Btl.PcVitMv[wk] = Btl.PcVitMv[wkA];
                    Btl.PcVitMv[wkA] = wkB;

                    wkB = Btl.PcIntMv[wk];
                    Btl.PcIntMv[wk] = Btl.PcIntMv[wkA];
                    Btl.PcIntMv[wkA] = wkB;

                    wkB = Btl.PcMapMv[wk];
                    Btl.PcMapMv[wk] = Btl.PcMapMv[wkA];
                    Btl.PcMapMv[wkA] = wkB;

                    wkB = Btl.PcFaiMv[wk];
                    Btl.PcFaiMv[wk] = Btl.PcFaiMv[wkA];
                    Btl.PcFaiMv[wkA] = wkB;

                    wkB = Btl.PcSppMv[wk];
                    Btl.PcSppMv[wk] = Btl.PcSppMv[wkA];
                    Btl.PcSppMv[wkA] = wkB;

                    wkB = Btl.PcMenMv[wk];
                    Btl.PcMenMv[wk] = Btl.PcMenMv[wkA];
                    Btl.PcMenMv[wkA] = wkB;

                    wkB = Btl.PcLucMv[wk];
                    Btl.PcLucMv[wk] = Btl.PcLucMv[wkA];
                    Btl.PcLucMv[wkA] = wkB;

                    wkB = Btl.PcZ01At[wk];
                    Btl.PcZ01At[wk] = Btl.PcZ01At[wkA];
                    Btl.PcZ01At[wkA] = wkB;

                    wkB = Btl.PcZ02At[wk];
                    Btl.PcZ02At[wk] = Btl.PcZ02At[wkA];
                    Btl.PcZ02At[wkA] = wkB;

                    wkB = Btl.PcZ03At[wk];
                    Btl.PcZ03At[wk] = Btl.PcZ03At[wkA];
                    Btl.PcZ03At[wkA] = wkB;

                    wkB = Btl.PcZ04At[wk];
                    Btl.PcZ04At[wk] = Btl.PcZ04At[wkA];
                    Btl.PcZ04At[wkA] = wkB;

                    wkB = Btl.PcZ05At[wk];
                    Btl.PcZ05At[wk] = Btl.PcZ05At[wkA];
                    Btl.PcZ05At[wkA] = wkB;

                    wkB = Btl.PcZ06At[wk];
                    Btl.PcZ06At[wk] = Btl.PcZ06At[wkA];
                    Btl.PcZ06At[wkA] = wkB;

                    wkB = Btl.PcZ07At[wk];
                    Btl.PcZ07At[wk] = Btl.PcZ07At[wkA];
                    Btl.PcZ07At[wkA] = wkB;

                    wkB = Btl.PcZ08At[wk];
                    Btl.PcZ08At[wk] = Btl.PcZ08At[wkA];
                    Btl.PcZ08At[wkA] = wkB;

                    wkB = Btl.PcZ01Bre[wk];
                    Btl.PcZ01Bre[wk] = Btl.PcZ01Bre[wkA];
                    Btl.PcZ01Bre[wkA] = wkB;

                    wkB = Btl.PcZ02Bre[wk];
                    Btl.PcZ02Bre[wk] = Btl.PcZ02Bre[wkA];
                    Btl.PcZ02Bre[wkA] = wkB;

                    wkB = Btl.PcZ03Bre[wk];
                    Btl.PcZ03Bre[wk] = Btl.PcZ03Bre[wkA];
                    Btl.PcZ03Bre[wkA] = wkB;

                    wkB = Btl.PcZ04Bre[wk];
                    Btl.PcZ04Bre[wk] = Btl.PcZ04Bre[wkA];
                    Btl.PcZ04Bre[wkA] = wkB;

                    wkB = Btl.PcZ05Bre[wk];
                    Btl.PcZ05Bre[wk] = Btl.PcZ05Bre[wkA];
                    Btl.PcZ05Bre[wkA] = wkB;

                    wkB = Btl.PcZ06Bre[wk];
                    Btl.PcZ06Bre[wk] = Btl.PcZ06Bre[wkA];
                    Btl.PcZ06Bre[wkA] = wkB;

                    wkB = Btl.PcZ07Bre[wk];
                    Btl.PcZ07Bre[wk] = Btl.PcZ07Bre[wkA];
                    Btl.PcZ07Bre[wkA] = wkB;

                    wkB = Btl.PcZ08Bre[wk];
                    Btl.PcZ08Bre[wk] = Btl.PcZ08Bre[wkA];
                    Btl.PcZ08Bre[wkA] = wkB;

                    wkB = Btl.PcZ11Bre[wk];
                    Btl.PcZ11Bre[wk] = Btl.PcZ11Bre[wkA];
                    Btl.PcZ11Bre[wkA] = wkB;

                    wkB = Btl.PcZ12Bre[wk];
                    Btl.PcZ12Bre[wk] = Btl.PcZ12Bre[wkA];
                    Btl.PcZ12Bre[wkA] = wkB;

                    wkB = Btl.PcZ13Bre[wk];
                    Btl.PcZ13Bre[wk] = Btl.PcZ13Bre[wkA];
                    Btl.PcZ13Bre[wkA] = wkB;

                    wkB = Btl.PcZ14Bre[wk];
                    Btl.PcZ14Bre[wk] = Btl.PcZ14Bre[wkA];
                    Btl.PcZ14Bre[wkA] = wkB;

                    wkB = Btl.PcZ15Bre[wk];
                    Btl.PcZ15Bre[wk] = Btl.PcZ15Bre[wkA];
                    Btl.PcZ15Bre[wkA] = wkB;

                    wkB = Btl.PcZ16Bre[wk];
                    Btl.PcZ16Bre[wk] = Btl.PcZ16Bre[wkA];
                    Btl.PcZ16Bre[wkA] = wkB;

                    wkB = Btl.PcZ17Bre[wk];
                    Btl.PcZ17Bre[wk] = Btl.PcZ17Bre[wkA];
                    Btl.PcZ17Bre[wkA] = wkB;

                    wkB = Btl.PcMeity[wk];
                    Btl.PcMeity[wk] = Btl.PcMeity[wkA];
                    Btl.PcMeity[wkA] = wkB;

                    wkB = Btl.PcKaihi[wk];
                    Btl.PcKaihi[wk] = Btl.PcKaihi[wkA];
                    Btl.PcKaihi[wkA] = wkB;

                    wkB = Btl.PcBougo[wk];
                    Btl.PcBougo[wk] = Btl.PcBougo[wkA];
                    Btl.PcBougo[wkA] = wkB;

                    wkB = Btl.PcCRate[wk];
                    Btl.PcCRate[wk] = Btl.PcCRate[wkA];
                    Btl.PcCRate[wkA] = wkB;

                    wkB = Btl.PcJtyIJ[wk];
                    Btl.PcJtyIJ[wk] = Btl.PcJtyIJ[wkA];
                    Btl.PcJtyIJ[wkA] = wkB;

                    SW = 1;
                    break;
                }
            }

            if (SW == 0) break;
        }
    }


    /// <summary>
    /// 戦闘情報の仮初期化
    /// </summary>

    public static void BtlInfoFormat()
    {
        // Resets all battle arrays before a battle and creates the monsters. In the 40 monster
        // slots, HP, MP, action and target become -1 and every modifier and state becomes 0. MnID,
        // MnIx, MnKz, MnKzMv, MnSkNn, MnSkSW and MnLine are not reset; the creation loop at the
        // end reads the first three.
        for (short ix = 0; ix < 40; ix++)
        {
            MnMaxHP[ix] = -1;
            MnNowHP[ix] = -1;
            MnMaxMP[ix] = -1;
            MnNowMP[ix] = -1;

            MnActID[ix] = -1;

            MnTaiSW[ix] = -1;

            MnPowMv[ix] = 0;

            MnDexMv[ix] = 0;

            MnQuiMv[ix] = 0;

            MnDurMv[ix] = 0;

            MnVitMv[ix] = 0;

            MnIntMv[ix] = 0;

            MnMapMv[ix] = 0;

            MnFaiMv[ix] = 0;

            MnSppMv[ix] = 0;

            MnMenMv[ix] = 0;

            MnLucMv[ix] = 0;

            MnZ01At[ix] = 0;

            MnZ02At[ix] = 0;

            MnZ03At[ix] = 0;

            MnZ04At[ix] = 0;

            MnZ05At[ix] = 0;

            MnZ06At[ix] = 0;

            MnZ07At[ix] = 0;

            MnZ08At[ix] = 0;

            MnJty01[ix] = 0;

            MnJty02[ix] = 0;

            MnJty03[ix] = 0;

            MnJty04[ix] = 0;

            MnJty05[ix] = 0;

            MnJty06[ix] = 0;

            MnJty07[ix] = 0;

            MnJty99[ix] = 0;

            MnMeity[ix] = 0;

            MnKaihi[ix] = 0;

            MnBougo[ix] = 0;

            MnCRate[ix] = 0;

            MnJtyIJ[ix] = 0;

            MnJad06[ix] = 0;

            MnJad07[ix] = 0;

            MnJad08[ix] = 0;

            MnJad09[ix] = 0;

            MnJad10[ix] = 0;

            MnJad11[ix] = 0;

            MnJad12[ix] = 0;

            MnJad13[ix] = 0;

            MnJad14[ix] = 0;

            MnJad15[ix] = 0;

            MnZ01Bre[ix] = 0;

            MnZ02Bre[ix] = 0;

            MnZ03Bre[ix] = 0;

            MnZ04Bre[ix] = 0;

            MnZ05Bre[ix] = 0;

            MnZ06Bre[ix] = 0;

            MnZ07Bre[ix] = 0;

            MnZ08Bre[ix] = 0;

            MnZ11Bre[ix] = 0;

            MnZ12Bre[ix] = 0;

            MnZ13Bre[ix] = 0;

            MnZ14Bre[ix] = 0;

            MnZ15Bre[ix] = 0;

            MnZ16Bre[ix] = 0;

            MnZ17Bre[ix] = 0;
        }

        // For party battle data, the ID, command flag, action, both targets and the four image
        // values become -1, and all modifiers and resistances become 0. Afterward PcID is -1 in
        // every slot, so BtlPcActCancel and BtlNouryokuMoveChk find no member until it is filled
        // again.
        for (short ix = 0; ix < 6; ix++)
        {
            Btl.PcID[ix] = -1;

            Btl.PcComIn[ix] = -1;

            Btl.PcActID[ix] = -1;

            Btl.PcTa1SW[ix] = -1;

            Btl.PcTa2SW[ix] = -1;

            Btl.PcKaku1[ix] = -1;

            Btl.PcKaku2[ix] = -1;

            Btl.PcKaku3[ix] = -1;

            Btl.PcKaRi[ix] = -1;

            Btl.PcPowMv[ix] = 0;

            Btl.PcDexMv[ix] = 0;

            Btl.PcQuiMv[ix] = 0;

            Btl.PcDurMv[ix] = 0;

            Btl.PcVitMv[ix] = 0;

            Btl.PcIntMv[ix] = 0;

            Btl.PcMapMv[ix] = 0;

            Btl.PcFaiMv[ix] = 0;

            Btl.PcSppMv[ix] = 0;

            Btl.PcMenMv[ix] = 0;

            Btl.PcLucMv[ix] = 0;

            Btl.PcZ01At[ix] = 0;

            Btl.PcZ02At[ix] = 0;

            Btl.PcZ03At[ix] = 0;

            Btl.PcZ04At[ix] = 0;

            Btl.PcZ05At[ix] = 0;

            Btl.PcZ06At[ix] = 0;

            Btl.PcZ07At[ix] = 0;

            Btl.PcZ08At[ix] = 0;

            Btl.PcMeity[ix] = 0;

            Btl.PcKaihi[ix] = 0;

            Btl.PcBougo[ix] = 0;

            Btl.PcCRate[ix] = 0;

            Btl.PcJtyIJ[ix] = 0;

            Btl.PcZ01Bre[ix] = 0;

            Btl.PcZ02Bre[ix] = 0;

            Btl.PcZ03Bre[ix] = 0;

            Btl.PcZ04Bre[ix] = 0;

            Btl.PcZ05Bre[ix] = 0;

            Btl.PcZ06Bre[ix] = 0;

            Btl.PcZ07Bre[ix] = 0;

            Btl.PcZ08Bre[ix] = 0;

            Btl.PcZ11Bre[ix] = 0;

            Btl.PcZ12Bre[ix] = 0;

            Btl.PcZ13Bre[ix] = 0;

            Btl.PcZ14Bre[ix] = 0;

            Btl.PcZ15Bre[ix] = 0;

            Btl.PcZ16Bre[ix] = 0;

            Btl.PcZ17Bre[ix] = 0;
        }

        // Every queue entry is emptied to -1. BtlSpIx becomes -1, before the first entry, so
        // BtlDBDisp marks no row.
        for (short ix = 0; ix < Btl.BtlSpLen; ix++)
        {
            Btl.BtlSpSw[ix] = -1;
            Btl.BtlSpNo[ix] = -1;
            Btl.BtlSpPt[ix] = -1;

        }

        Btl.BtlSpIx = -1;


        // モンスター生成情報
        for (short ix = 0; ix < 4; ix++)
        {
            if (Btl.MnID[ix] <= 0) continue;
            if (Btl.MnIx[ix] <= -1) continue;

            for (short ix2 = 1; ix2 < 10; ix2++)
            {
                if (Btl.MnKz[ix] < ix2) continue;

                short wIx2 = (short)((ix * 10) + ix2);

                short wkHPmax = UDB.UDB20Monster.HPMax[Btl.MnIx[ix]];
                short wkHPmin = UDB.UDB20Monster.HPMin[Btl.MnIx[ix]];
                short wkMPmax = UDB.UDB20Monster.MPMax[Btl.MnIx[ix]];
                short wkMPmin = UDB.UDB20Monster.MPMax[Btl.MnIx[ix]];

                // Maximum HP is drawn by CreRan between the table's HPMin and HPMax, and maximum
                // MP by CreRan from the two MP values read above. Current HP and MP start equal to
                // their maxima.
                Btl.MnMaxHP[wIx2] = CRan.CreRan(wkHPmin, wkHPmax);
                Btl.MnMaxMP[wIx2] = CRan.CreRan(wkMPmin, wkMPmax);
                Btl.MnNowHP[wIx2] = Btl.MnMaxHP[wIx2];
                Btl.MnNowMP[wIx2] = Btl.MnMaxMP[wIx2];
            }
        }
    }

    /// <summary>
    /// プレイヤー状態の値変更（状態異常＋回復）のみ
    /// </summary>

    public static void BtlJtyHenkaPC()
    {
        // Applies one tick of state upkeep to each member of the current party. Timers count down,
        // battle modifiers drift toward 0, poison damage and equipment healing are applied, and
        // death is recorded. Character data in CDB01PC is changed directly, while the Btl.Pc
        // arrays are indexed by party slot ix in the same order as the party table.
        short PTID = CDB.CDB50ETC.SW[3];
        short wIxPT = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, PTID);

        short wPCID = -1;
        short wIxPC = -1;

        for (short ix = 0; ix < 6; ix++)
        {
            if (ix == 0) wPCID = CDB.CDB05Syozoku.PC01[wIxPT];
            if (ix == 1) wPCID = CDB.CDB05Syozoku.PC02[wIxPT];
            if (ix == 2) wPCID = CDB.CDB05Syozoku.PC03[wIxPT];
            if (ix == 3) wPCID = CDB.CDB05Syozoku.PC04[wIxPT];
            if (ix == 4) wPCID = CDB.CDB05Syozoku.PC05[wIxPT];
            if (ix == 5) wPCID = CDB.CDB05Syozoku.PC06[wIxPT];
            wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);

            if (wPCID <= 0) continue;
            if (wIxPC <= -1) continue;

            short wkNowHP = CDB.CDB01PC.NowHP[wIxPC];
            short KaihukuSW = 0;

            // 変化系は、プレイヤー状態を見て、処理する

            if (CDB.CDB01PC.Jty01[wIxPC] >= 1) CDB.CDB01PC.Jty01[wIxPC]--;
            if (CDB.CDB01PC.Jty02[wIxPC] >= 1) CDB.CDB01PC.Jty02[wIxPC]--;
            if (CDB.CDB01PC.Jty03[wIxPC] >= 1) CDB.CDB01PC.Jty03[wIxPC]--;

            if (CDB.CDB01PC.Jad01[wIxPC] >= 1) CDB.CDB01PC.Jad01[wIxPC]--;
            if (CDB.CDB01PC.Jad02[wIxPC] >= 1) CDB.CDB01PC.Jad02[wIxPC]--;
            if (CDB.CDB01PC.Jad03[wIxPC] >= 1) CDB.CDB01PC.Jad03[wIxPC]--;
            if (CDB.CDB01PC.Jad04[wIxPC] >= 1) CDB.CDB01PC.Jad04[wIxPC]--;
            if (CDB.CDB01PC.Jad05[wIxPC] >= 1) CDB.CDB01PC.Jad05[wIxPC]--;

            // With Jty04 set, KaihukuSW is MaxHP divided by 16 using integer division, and it is
            // subtracted from HP further down. MaxHP 100 gives 6, and any MaxHP below 16 gives 0.
            if (CDB.CDB01PC.Jty04[wIxPC] >= 1) KaihukuSW = (short)(CDB.CDB01PC.MaxHP[wIxPC] / 16);

            // Some counters tick only for particular values of CDB50ETC.SW[6]: 10 or 60 for Jad14,
            // 40 or 90 for Jad15, and 25 or 75 for Jad06 to Jad13. On any other value they are
            // left alone.
            if (CDB.CDB50ETC.SW[6] == 10 || CDB.CDB50ETC.SW[6] == 60)
            {
                if (CDB.CDB01PC.Jad14[wIxPC] >= 1) CDB.CDB01PC.Jad14[wIxPC]--;
            }
            if (CDB.CDB50ETC.SW[6] == 40 || CDB.CDB50ETC.SW[6] == 90)
            {
                if (CDB.CDB01PC.Jad15[wIxPC] >= 1) CDB.CDB01PC.Jad15[wIxPC]--;
            }

            if (CDB.CDB50ETC.SW[6] == 25 || CDB.CDB50ETC.SW[6] == 75)
            {
                if (CDB.CDB01PC.Jad06[wIxPC] >= 1) CDB.CDB01PC.Jad06[wIxPC]--;
                if (CDB.CDB01PC.Jad07[wIxPC] >= 1) CDB.CDB01PC.Jad07[wIxPC]--;
                if (CDB.CDB01PC.Jad08[wIxPC] >= 1) CDB.CDB01PC.Jad08[wIxPC]--;
                if (CDB.CDB01PC.Jad09[wIxPC] >= 1) CDB.CDB01PC.Jad09[wIxPC]--;
                if (CDB.CDB01PC.Jad10[wIxPC] >= 1) CDB.CDB01PC.Jad10[wIxPC]--;
                if (CDB.CDB01PC.Jad11[wIxPC] >= 1) CDB.CDB01PC.Jad11[wIxPC]--;
                if (CDB.CDB01PC.Jad12[wIxPC] >= 1) CDB.CDB01PC.Jad12[wIxPC]--;
                if (CDB.CDB01PC.Jad13[wIxPC] >= 1) CDB.CDB01PC.Jad13[wIxPC]--;
            }

            // Resistance counters in the Bre arrays fall by 1 while positive. Stat, hit, evasion,
            // defence and PcJtyIJ modifiers step one point toward 0 from either side, so +3
            // becomes +2 and -3 becomes -2. PcCRate and the At arrays are not changed.
            if (Btl.PcZ01Bre[ix] >= 1) Btl.PcZ01Bre[ix]--;
            if (Btl.PcZ02Bre[ix] >= 1) Btl.PcZ02Bre[ix]--;
            if (Btl.PcZ03Bre[ix] >= 1) Btl.PcZ03Bre[ix]--;
            if (Btl.PcZ04Bre[ix] >= 1) Btl.PcZ04Bre[ix]--;
            if (Btl.PcZ05Bre[ix] >= 1) Btl.PcZ05Bre[ix]--;
            if (Btl.PcZ06Bre[ix] >= 1) Btl.PcZ06Bre[ix]--;
            if (Btl.PcZ07Bre[ix] >= 1) Btl.PcZ07Bre[ix]--;
            if (Btl.PcZ08Bre[ix] >= 1) Btl.PcZ08Bre[ix]--;
            if (Btl.PcZ11Bre[ix] >= 1) Btl.PcZ11Bre[ix]--;
            if (Btl.PcZ12Bre[ix] >= 1) Btl.PcZ12Bre[ix]--;
            if (Btl.PcZ13Bre[ix] >= 1) Btl.PcZ13Bre[ix]--;
            if (Btl.PcZ14Bre[ix] >= 1) Btl.PcZ14Bre[ix]--;
            if (Btl.PcZ15Bre[ix] >= 1) Btl.PcZ15Bre[ix]--;
            if (Btl.PcZ16Bre[ix] >= 1) Btl.PcZ16Bre[ix]--;
            if (Btl.PcZ17Bre[ix] >= 1) Btl.PcZ17Bre[ix]--;
            if (Btl.PcPowMv[ix] >= 1) Btl.PcPowMv[ix]--;
            if (Btl.PcPowMv[ix] <= -1) Btl.PcPowMv[ix]++;
            if (Btl.PcDexMv[ix] >= 1) Btl.PcDexMv[ix]--;
            if (Btl.PcDexMv[ix] <= -1) Btl.PcDexMv[ix]++;
            if (Btl.PcQuiMv[ix] >= 1) Btl.PcQuiMv[ix]--;
            if (Btl.PcQuiMv[ix] <= -1) Btl.PcQuiMv[ix]++;
            if (Btl.PcDurMv[ix] >= 1) Btl.PcDurMv[ix]--;
            if (Btl.PcDurMv[ix] <= -1) Btl.PcDurMv[ix]++;
            if (Btl.PcVitMv[ix] >= 1) Btl.PcVitMv[ix]--;
            if (Btl.PcVitMv[ix] <= -1) Btl.PcVitMv[ix]++;
            if (Btl.PcIntMv[ix] >= 1) Btl.PcIntMv[ix]--;
            if (Btl.PcIntMv[ix] <= -1) Btl.PcIntMv[ix]++;
            if (Btl.PcMapMv[ix] >= 1) Btl.PcMapMv[ix]--;
            if (Btl.PcMapMv[ix] <= -1) Btl.PcMapMv[ix]++;
            if (Btl.PcFaiMv[ix] >= 1) Btl.PcFaiMv[ix]--;
            if (Btl.PcFaiMv[ix] <= -1) Btl.PcFaiMv[ix]++;
            if (Btl.PcSppMv[ix] >= 1) Btl.PcSppMv[ix]--;
            if (Btl.PcSppMv[ix] <= -1) Btl.PcSppMv[ix]++;
            if (Btl.PcMenMv[ix] >= 1) Btl.PcMenMv[ix]--;
            if (Btl.PcMenMv[ix] <= -1) Btl.PcMenMv[ix]++;
            if (Btl.PcLucMv[ix] >= 1) Btl.PcLucMv[ix]--;
            if (Btl.PcLucMv[ix] <= -1) Btl.PcLucMv[ix]++;
            if (Btl.PcMeity[ix] >= 1) Btl.PcMeity[ix]--;
            if (Btl.PcMeity[ix] <= -1) Btl.PcMeity[ix]++;
            if (Btl.PcKaihi[ix] >= 1) Btl.PcKaihi[ix]--;
            if (Btl.PcKaihi[ix] <= -1) Btl.PcKaihi[ix]++;
            if (Btl.PcBougo[ix] >= 1) Btl.PcBougo[ix]--;
            if (Btl.PcBougo[ix] <= -1) Btl.PcBougo[ix]++;
            if (Btl.PcJtyIJ[ix] >= 1) Btl.PcJtyIJ[ix]--;
            if (Btl.PcJtyIJ[ix] <= -1) Btl.PcJtyIJ[ix]++;

            // 回復系は、最後に移動させる（回復が死んだ後にすると、死から回復ってあり得ないから）
            //  装備によるＨＰ回復もここで行う

            if (CDB.CDB01PC.Jty07[wIxPC] <= 0
                && CDB.CDB01PC.Jty08[wIxPC] <= 0
                && CDB.CDB01PC.Jty09[wIxPC] <= 0
                && CDB.CDB01PC.NowHP[wIxPC] >= 1)
            {
                // Healing from equipment: each held-item row whose owner ID is this member and
                // whose Soubi is 1 adds its HPKaihf. The value comes from the weapon table for
                // item IDs 2000 to 2999 and from the armour table for 3000 to 3999; other items
                // add nothing.
                short cntItem = (short)CDB.CDB02SyojiItem.ID.Length;
                short wkWaHP = 0;

                for (short ix2 = 0; ix2 < cntItem; ix2++)
                {
                    if (CDB.CDB02SyojiItem.ID[ix2] != wPCID) continue;
                    if (CDB.CDB02SyojiItem.Soubi[ix2] != 1) continue;

                    short stItemID = CDB.CDB02SyojiItem.ItemID[ix2];
                    short wIxItem = 0;
                    if (stItemID >= 2000 && stItemID <= 2999) wIxItem = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)stItemID);
                    if (stItemID >= 3000 && stItemID <= 3999) wIxItem = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)stItemID);
                 
                    if (stItemID >= 2000 && stItemID <= 2999)  wkWaHP = (short)(wkWaHP + UDB.UDB06Buki.HPKaihf[wIxItem]);
                    if (stItemID >= 3000 && stItemID <= 3999)  wkWaHP = (short)(wkWaHP + UDB.UDB07Bougu.HPKaihf[wIxItem]);

                }

                // Healing and poison are applied in one step, then HP is clamped to the range 0 to
                // MaxHP. Example: NowHP 50, MaxHP 100, poison 6 and equipment 2 give 46.
                CDB.CDB01PC.NowHP[wIxPC] += (short)(wkWaHP - KaihukuSW);
                if (CDB.CDB01PC.NowHP[wIxPC] >= CDB.CDB01PC.MaxHP[wIxPC])
                    CDB.CDB01PC.NowHP[wIxPC] = CDB.CDB01PC.MaxHP[wIxPC];
                if (CDB.CDB01PC.NowHP[wIxPC] <= 0)
                    CDB.CDB01PC.NowHP[wIxPC] = 0;

                // 死んだ場合の状態解除

                if (CDB.CDB01PC.NowHP[wIxPC] <= 0 && wkNowHP >= 1)
                {
                    // A member who had HP at the start of this call and reaches 0 here gets Jty01
                    // to Jty06 cleared and Jty07 set. CKansu2.DeathPenalty is then called with the
                    // slot's luck modifier. print writes to the Unity console.
                    CDB.CDB01PC.Jty01[wIxPC] = 0;
                    CDB.CDB01PC.Jty02[wIxPC] = 0;
                    CDB.CDB01PC.Jty03[wIxPC] = 0;
                    CDB.CDB01PC.Jty04[wIxPC] = 0;
                    CDB.CDB01PC.Jty05[wIxPC] = 0;
                    CDB.CDB01PC.Jty06[wIxPC] = 0;
                    CDB.CDB01PC.Jty07[wIxPC] = 1;

                    print("ここきてる？ 毒とか？");
                    CKansu2.DeathPenalty(wPCID, Btl.PcLucMv[ix]);
                }
            }

            if (CDB.CDB01PC.NowHP[wIxPC] >= 1)
            {
                // A member still above 0 HP but with Jty07, Jty08 or Jty09 set is forced to 0 HP,
                // so HP and those flags agree.
                if (CDB.CDB01PC.Jty07[wIxPC] >= 1) CDB.CDB01PC.NowHP[wIxPC] = 0;
                if (CDB.CDB01PC.Jty08[wIxPC] >= 1) CDB.CDB01PC.NowHP[wIxPC] = 0;
                if (CDB.CDB01PC.Jty09[wIxPC] >= 1) CDB.CDB01PC.NowHP[wIxPC] = 0;
            }

            // 死んだ場合の状態解除（ダメージ死）

            if (CDB.CDB01PC.NowHP[wIxPC] <= 0
            && CDB.CDB01PC.Jty07[wIxPC] <= 0
            && CDB.CDB01PC.Jty08[wIxPC] <= 0
            && CDB.CDB01PC.Jty09[wIxPC] <= 0)
            {
                // A member at 0 HP without Jty07, Jty08 or Jty09, such as one whose HP was already
                // 0 when the call began, gets Jty07 set and Jty01 to Jty06 cleared here, without
                // DeathPenalty.
                CDB.CDB01PC.Jty01[wIxPC] = 0;
                CDB.CDB01PC.Jty02[wIxPC] = 0;
                CDB.CDB01PC.Jty03[wIxPC] = 0;
                CDB.CDB01PC.Jty04[wIxPC] = 0;
                CDB.CDB01PC.Jty05[wIxPC] = 0;
                CDB.CDB01PC.Jty06[wIxPC] = 0;
                CDB.CDB01PC.Jty07[wIxPC] = 1;       
                print("ここきてる？");
            }
        }
    }

    /// <summary>
    /// モンスター状態の値変更（状態異常＋回復）のみ
    /// </summary>

    public static void BtlJtyHenkaMns()
    {
        // One tick of monster upkeep over all 40 slots. A slot whose MaxHP or NowHP is 0 or less
        // is skipped entirely; this covers empty, fled and dead slots.
        for (short ix = 0; ix < 40; ix++)
        {
            if (Btl.MnMaxHP[ix] <= 0) continue;
            if (Btl.MnNowHP[ix] <= 0) continue;

            short NowHPTrue = Btl.MnNowHP[ix];
            // KaihukuSW is MaxHP divided by 16 using integer division, and it is subtracted as
            // damage when MnJty04 is set. MaxHP 40 loses 2 per call, and any MaxHP under 16 loses
            // nothing.
            short KaihukuSW = (short)(Btl.MnMaxHP[ix] / 16);


            // 状態異常系
            if (Btl.MnJty01[ix] >= 1) Btl.MnJty01[ix]--;
            if (Btl.MnJty02[ix] >= 1) Btl.MnJty02[ix]--;
            if (Btl.MnJty03[ix] >= 1) Btl.MnJty03[ix]--;

            if (Btl.MnJty04[ix] >= 1) Btl.MnNowHP[ix] = (short)(Btl.MnNowHP[ix] - KaihukuSW);

            // HP is floored at 0. A monster that had HP at the start of the call and is now at 0
            // gets MnJty07 set, which BtlMnsKz and BtlMnsActCancel then treat as incapacitated;
            // its other counters still tick during this call.
            if (Btl.MnNowHP[ix] <= 0) Btl.MnNowHP[ix] = 0;

            // 死んだ場合の状態解除

            if (Btl.MnNowHP[ix] <= 0&&NowHPTrue >= 1) Btl.MnJty07[ix] = 1 ;

            if (Btl.MnZ01Bre[ix] >= 1) Btl.MnZ01Bre[ix]--;
            if (Btl.MnZ02Bre[ix] >= 1) Btl.MnZ02Bre[ix]--;
            if (Btl.MnZ03Bre[ix] >= 1) Btl.MnZ03Bre[ix]--;
            if (Btl.MnZ04Bre[ix] >= 1) Btl.MnZ04Bre[ix]--;
            if (Btl.MnZ05Bre[ix] >= 1) Btl.MnZ05Bre[ix]--;
            if (Btl.MnZ06Bre[ix] >= 1) Btl.MnZ06Bre[ix]--;
            if (Btl.MnZ07Bre[ix] >= 1) Btl.MnZ07Bre[ix]--;
            if (Btl.MnZ08Bre[ix] >= 1) Btl.MnZ08Bre[ix]--;
            if (Btl.MnZ11Bre[ix] >= 1) Btl.MnZ11Bre[ix]--;
            if (Btl.MnZ12Bre[ix] >= 1) Btl.MnZ12Bre[ix]--;
            if (Btl.MnZ13Bre[ix] >= 1) Btl.MnZ13Bre[ix]--;
            if (Btl.MnZ14Bre[ix] >= 1) Btl.MnZ14Bre[ix]--;
            if (Btl.MnZ15Bre[ix] >= 1) Btl.MnZ15Bre[ix]--;
            if (Btl.MnZ16Bre[ix] >= 1) Btl.MnZ16Bre[ix]--;
            if (Btl.MnZ17Bre[ix] >= 1) Btl.MnZ17Bre[ix]--;
            // Positive modifiers go through two guarded one-point steps, so they fall by up to 2
            // per call and stop at 0: 1 becomes 0 and 5 becomes 3. Negative ones rise by 1.
            // MnCRate, the At arrays, MnJty05, MnJty06 and the Jad states are not changed here.
            if (Btl.MnPowMv[ix] >= 1) Btl.MnPowMv[ix] -= 1;
            if (Btl.MnPowMv[ix] >= 1) Btl.MnPowMv[ix] -= 1;
            if (Btl.MnPowMv[ix] <= -1) Btl.MnPowMv[ix]++;
            if (Btl.MnDexMv[ix] >= 1) Btl.MnDexMv[ix] -= 1;
            if (Btl.MnDexMv[ix] >= 1) Btl.MnDexMv[ix] -= 1;
            if (Btl.MnDexMv[ix] <= -1) Btl.MnDexMv[ix]++;
            if (Btl.MnQuiMv[ix] >= 1) Btl.MnQuiMv[ix] -= 1;
            if (Btl.MnQuiMv[ix] >= 1) Btl.MnQuiMv[ix] -= 1;
            if (Btl.MnQuiMv[ix] <= -1) Btl.MnQuiMv[ix]++;
            if (Btl.MnDurMv[ix] >= 1) Btl.MnDurMv[ix] -= 1;
            if (Btl.MnDurMv[ix] >= 1) Btl.MnDurMv[ix] -= 1;
            if (Btl.MnDurMv[ix] <= -1) Btl.MnDurMv[ix]++;
            if (Btl.MnVitMv[ix] >= 1) Btl.MnVitMv[ix] -= 1;
            if (Btl.MnVitMv[ix] >= 1) Btl.MnVitMv[ix] -= 1;
            if (Btl.MnVitMv[ix] <= -1) Btl.MnVitMv[ix]++;
            if (Btl.MnIntMv[ix] >= 1) Btl.MnIntMv[ix] -= 1;
            if (Btl.MnIntMv[ix] >= 1) Btl.MnIntMv[ix] -= 1;
            if (Btl.MnIntMv[ix] <= -1) Btl.MnIntMv[ix]++;
            if (Btl.MnMapMv[ix] >= 1) Btl.MnMapMv[ix] -= 1;
            if (Btl.MnMapMv[ix] >= 1) Btl.MnMapMv[ix] -= 1;
            if (Btl.MnMapMv[ix] <= -1) Btl.MnMapMv[ix]++;
            if (Btl.MnFaiMv[ix] >= 1) Btl.MnFaiMv[ix] -= 1;
            if (Btl.MnFaiMv[ix] >= 1) Btl.MnFaiMv[ix] -= 1;
            if (Btl.MnFaiMv[ix] <= -1) Btl.MnFaiMv[ix]++;
            if (Btl.MnSppMv[ix] >= 1) Btl.MnSppMv[ix] -= 1;
            if (Btl.MnSppMv[ix] >= 1) Btl.MnSppMv[ix] -= 1;
            if (Btl.MnSppMv[ix] <= -1) Btl.MnSppMv[ix]++;
            if (Btl.MnMenMv[ix] >= 1) Btl.MnMenMv[ix] -= 1;
            if (Btl.MnMenMv[ix] >= 1) Btl.MnMenMv[ix] -= 1;
            if (Btl.MnMenMv[ix] <= -1) Btl.MnMenMv[ix]++;
            if (Btl.MnLucMv[ix] >= 1) Btl.MnLucMv[ix] -= 1;
            if (Btl.MnLucMv[ix] >= 1) Btl.MnLucMv[ix] -= 1;
            if (Btl.MnLucMv[ix] <= -1) Btl.MnLucMv[ix]++;
            if (Btl.MnMeity[ix] >= 1) Btl.MnMeity[ix] -= 1;
            if (Btl.MnMeity[ix] >= 1) Btl.MnMeity[ix] -= 1;
            if (Btl.MnMeity[ix] <= -1) Btl.MnMeity[ix]++;
            if (Btl.MnKaihi[ix] >= 1) Btl.MnKaihi[ix] -= 1;
            if (Btl.MnKaihi[ix] >= 1) Btl.MnKaihi[ix] -= 1;
            if (Btl.MnKaihi[ix] <= -1) Btl.MnKaihi[ix]++;
            if (Btl.MnBougo[ix] >= 1) Btl.MnBougo[ix] -= 1;
            if (Btl.MnBougo[ix] >= 1) Btl.MnBougo[ix] -= 1;
            if (Btl.MnBougo[ix] <= -1) Btl.MnBougo[ix]++;
            if (Btl.MnJtyIJ[ix] >= 1) Btl.MnJtyIJ[ix] -= 1;
            if (Btl.MnJtyIJ[ix] >= 1) Btl.MnJtyIJ[ix] -= 1;
            if (Btl.MnJtyIJ[ix] <= -1) Btl.MnJtyIJ[ix]++;       
        }
    }

    /// <summary>
    /// 能力値最少変動値計算
    /// </summary>

    public static void BtlNouryokuMoveChk(short optSW)
    {
        // Limits battle modifiers so that no ability total falls below 1. optSW 1 checks the six
        // party slots against CDB01PC, optSW 2 checks the 40 monster slots against the monster
        // table, and other values do nothing. When base plus modifier is below 1, the modifier
        // becomes 1 minus the base: Pow 8 with PowMv -10 sums to -2, so PowMv becomes -7 and the
        // total becomes 1.
        if (optSW == 1)
        {
            for (short ix = 0; ix < 6; ix++)
            {
                short wIxPC = (short)Array.IndexOf(CDB.CDB01PC.ID, Btl.PcID[ix]);
                if (Btl.PcID[ix] <= 0) continue;
                if (wIxPC <= -1) continue;

                // Only the lower bound is enforced; positive modifiers and totals of 1 or more are
                // left exactly as they are.
                if (CDB.CDB01PC.Pow[wIxPC] + Btl.PcPowMv[ix] < 1)
                {Btl.PcPowMv[ix] = (short)((CDB.CDB01PC.Pow[wIxPC] * -1) + 1);}
                if (CDB.CDB01PC.Dex[wIxPC] + Btl.PcDexMv[ix] < 1)
                {Btl.PcDexMv[ix] = (short)((CDB.CDB01PC.Dex[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Qui[wIxPC] + Btl.PcQuiMv[ix] < 1)
                { Btl.PcQuiMv[ix] = (short)((CDB.CDB01PC.Qui[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Dur[wIxPC] + Btl.PcDurMv[ix] < 1)
                { Btl.PcDurMv[ix] = (short)((CDB.CDB01PC.Dur[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Vit[wIxPC] + Btl.PcVitMv[ix] < 1)
                {Btl.PcVitMv[ix] = (short)((CDB.CDB01PC.Vit[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Int[wIxPC] + Btl.PcIntMv[ix] < 1)
                { Btl.PcIntMv[ix] = (short)((CDB.CDB01PC.Int[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Map[wIxPC] + Btl.PcMapMv[ix] < 1)
                { Btl.PcMapMv[ix] = (short)((CDB.CDB01PC.Map[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Fai[wIxPC] + Btl.PcFaiMv[ix] < 1)
                { Btl.PcFaiMv[ix] = (short)((CDB.CDB01PC.Fai[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Spp[wIxPC] + Btl.PcSppMv[ix] < 1)
                { Btl.PcSppMv[ix] = (short)((CDB.CDB01PC.Spp[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Men[wIxPC] + Btl.PcMenMv[ix] < 1)
                { Btl.PcMenMv[ix] = (short)((CDB.CDB01PC.Men[wIxPC] * -1) + 1); }
                if (CDB.CDB01PC.Luc[wIxPC] + Btl.PcLucMv[ix] < 1)
                { Btl.PcLucMv[ix] = (short)((CDB.CDB01PC.Luc[wIxPC] * -1) + 1); }
            }
        }

        if (optSW == 2)
        {
            for (short ix = 0; ix < 40; ix++)
            {
                short wIxMns = -1;
                short cntLine = -1;

                if (ix >= 0 && ix <= 9) { wIxMns = Btl.MnIx[0]; cntLine = 0; }
                if (ix >= 10 && ix <= 19) { wIxMns = Btl.MnIx[1]; cntLine = 1; }
                if (ix >= 20 && ix <= 29) { wIxMns = Btl.MnIx[2]; cntLine = 2; }
                if (ix >= 30 && ix <= 39) { wIxMns = Btl.MnIx[3]; cntLine = 3; }

                if (wIxMns <= -1) continue;
                if (cntLine <= -1) continue;
                if (Btl.MnID[cntLine] <= 0) continue;

                // Monster base values come from the table row for the line, so all ten slots of a
                // line are checked against the same base, each with its own modifier.
                if (UDB.UDB20Monster.Pow[wIxMns] + Btl.MnPowMv[ix] < 1)
                { Btl.MnPowMv[ix] = (short)((UDB.UDB20Monster.Pow[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Dex[wIxMns] + Btl.MnDexMv[ix] < 1)
                { Btl.MnDexMv[ix] = (short)((UDB.UDB20Monster.Dex[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Qui[wIxMns] + Btl.MnQuiMv[ix] < 1)
                { Btl.MnQuiMv[ix] = (short)((UDB.UDB20Monster.Qui[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Dur[wIxMns] + Btl.MnDurMv[ix] < 1)
                { Btl.MnDurMv[ix] = (short)((UDB.UDB20Monster.Dur[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Vit[wIxMns] + Btl.MnVitMv[ix] < 1)
                { Btl.MnVitMv[ix] = (short)((UDB.UDB20Monster.Vit[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Int[wIxMns] + Btl.MnIntMv[ix] < 1)
                { Btl.MnIntMv[ix] = (short)((UDB.UDB20Monster.Int[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Map[wIxMns] + Btl.MnMapMv[ix] < 1)
                { Btl.MnMapMv[ix] = (short)((UDB.UDB20Monster.Map[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Fai[wIxMns] + Btl.MnFaiMv[ix] < 1)
                { Btl.MnFaiMv[ix] = (short)((UDB.UDB20Monster.Fai[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Spp[wIxMns] + Btl.MnSppMv[ix] < 1)
                { Btl.MnSppMv[ix] = (short)((UDB.UDB20Monster.Spp[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Men[wIxMns] + Btl.MnMenMv[ix] < 1)
                { Btl.MnMenMv[ix] = (short)((UDB.UDB20Monster.Men[wIxMns] * -1) + 1); }
                if (UDB.UDB20Monster.Luc[wIxMns] + Btl.MnLucMv[ix] < 1)
                { Btl.MnLucMv[ix] = (short)((UDB.UDB20Monster.Luc[wIxMns] * -1) + 1); }
            }
        }
    }
    #endregion
}
