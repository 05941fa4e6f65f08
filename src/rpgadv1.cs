/*
 * A console text adventure in one class: title and story1 open the game, house_main loops as the
 * hub menu, and battle, town and shop menus branch from it. All game state lives in public
 * instance fields that the methods read and write in place. Each ene*_change method loads one
 * enemy into ene_name, ene_atack, ene_hp, ene_exp and escFlg, and battle1 then fights whichever
 * enemy was loaded last. ItemShop copies one item's price, name and count into shared scratch
 * fields, item_buy updates them, and ItemShop copies the count back. preFlg, set by buying a
 * weapon, is checked before battle and the item shop; eririFlg and count drive the one scripted
 * Eriri encounter; and clearFlg picks the message ending prints before it exits the process.
 */
using System;


class rpgadv1
{


    //Player ステータス
    public int me_level = 1;     //レベル 
    /// <summary>
    /// Raised by 1 on each level-up; battle1 subtracts it from ene_hp every time the player
    /// attacks.
    /// </summary>
    public int me_atack = 3;     //攻撃力
    /// <summary>
    /// Lowered by ene_atack on each enemy turn, with no floor at zero; at 0 or below battle1 enters
    /// its game-over prompt. A potion raises it by 5, up to me_hcap.
    /// </summary>
    public int me_hp = 10;     //現在のHP
    /// <summary>
    /// Experience needed for the next level, not a running total: a level-up subtracts it from
    /// me_exp and then doubles it, so the thresholds go 3, 6, 12, 24 and so on.
    /// </summary>
    public double me_explange = 3;     //必要経験値
    /// <summary>
    /// This is the HP cap. Healing is clamped to it, and a level-up refills me_hp to it.
    /// </summary>
    public int me_hcap = 10;       //最大HP


    //name
    public string me_name;       //プレイヤーの名前
    /// <summary>
    /// Experience carried toward me_explange; a level-up keeps the surplus, e.g. 5 exp against a
    /// threshold of 3 leaves 2.
    /// </summary>
    public double me_exp;    //プレイヤーの経験値
    /// <summary>
    /// Starts at 0 and becomes 1000 in story1; only WeponShop and item_buy lower it, and both
    /// refuse a purchase that would take it below zero.
    /// </summary>
    public int me_money; //プレイヤーの所持金
    /// <summary>
    /// Name of the enemy last loaded by an ene*_change method; battle1 and tutorial print it.
    /// </summary>
    public string ene_name;       //敵の名前
    public string ene0_name = "兵士A";
    public string ene1_name = "スライム";
    public string ene2_name = "スケルトン";
    public string ene3_name = "ゾンビ";
    public string ene4_name = "ゴーレム";
    /// <summary>
    /// Used only in dialogue and in the party list; eneA_change fights under ene1_name, so the
    /// battle screens show the slime name instead.
    /// </summary>
    public string eneA_name = "エリリ";
    public string eneB_name = "ドラゴン";
    /// <summary>
    /// ItemShop fills this, item_hm and item_kazu before each item_buy call; item_buy sets this
    /// back to null and item_hm back to 0 before it returns.
    /// </summary>
    public string item_name; //購入したいアイテムの名前を一時保存しておくためのもの
    public string item1_name = "ポーション"; //アイテム１：ポーションの名前
    public int item1_hm = 30; //品名１：ポーションの値段
    public string item2_name = "小型爆弾"; //品名２：小型爆弾の名前
    public int item2_hm = 50; //品名２：小型爆弾の値段
    public string item3_name = "中級冒険者認定証"; //品名 *ここだけ特殊
    public int item3_hm = 300; //上位装備だから高くなってます。
    public string wepon1_name = "革の鎧";
    public int wepon1_hm = 300;
    public string wepon2_name = "ショートソード";
    public int wepon2_hm = 500;

    //item,wepon
    public int ene_hp;       //敵のHP
    public int ene_atack;       //敵の攻撃力
    public double ene_exp;   //敵の経験値
    /// <summary>
    /// Inside item_buy this is overwritten with the total cost (price × count) before that total is
    /// taken from me_money.
    /// </summary>
    public int item_hm; //購入したいアイテムの値段をそれぞれいくらかを一時保存しておくためのもの 
    public int item_kazu; //購入したいアイテムの個数を一時保存しておくためのもの
    /// <summary>
    /// Potion count; potions are the only item battle1's item menu offers, and each use removes
    /// one.
    /// </summary>
    public int item1_kazu; //アイテム１：ポーションの個数
    public int item2_kazu; //アイテム２：小型爆弾の個数
    public int item3_kazu; //アイテム３：認定証の個数
    public bool wepon1_flg; //武器の装備のフラグ
    public bool wepon2_flg; //武器装備のフラグ

    /// <summary>
    /// Set by each ene*_change before battle1 runs. When true, the player may flee that fight.
    /// </summary>
    public bool escFlg = true; //逃げてもいい戦闘かのフラグ


    //その他
    public int cal1; //回復型アイテムの計算用
    public int cal2; //回復型アイテムの計算用
    public int cal3; //回復型アイテムの計算用
    public string Sn; //このゲームの開始選択肢 1 or 2


    //タイトル★
    public void title()
    {
        // Only prints the banner and reads no input, so the Enter it asks for is consumed by the
        // ReadLine that story1 starts with.
        Console.WriteLine("------------------------------------------------------------------------------------");
        Console.WriteLine("◆僕のRPGがこんなに華やかなわけがない！");
        Console.WriteLine();
        Console.WriteLine("RPGのようなレベル要素を取り入れたADVです");
        Console.WriteLine("※まだ制作途中ですので、所々未実装箇所があります。");
        Console.WriteLine("Enterキーを押すと次に進みます");
        Console.WriteLine("-------------/-----------------------------------------------------------------------");
        Console.WriteLine("coppyright 2014 SampleGameWorks");
        Console.WriteLine("------------------------------------------------------------------------------------");
    }

    //★★★★平原マップの処理★★★★

    //スタート地点★
    public void story1()
    {
        // Waits for the Enter that the title banner asks for before the scene begins.
        Console.ReadLine();
        Console.WriteLine("■首都エルサレム　エルサレム城");
        Console.ReadLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine("女王\n「あら？やっと来ましたね？勇者さん。」");
        Console.ReadLine();
        Console.WriteLine("女王\n「まずはお名前を聞いてもいいかしら？」");
        Console.ReadLine();
        Console.WriteLine();
        // name_check loops until a non-empty name is entered, so every later line that prints
        // me_name has a value.
        name_check();
        Console.WriteLine();
        Console.WriteLine("{0}\n「はい！僕は{0}と言います！よろしくお願いします！」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「{0}くんね。よろしくお願いね。」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「ところで僕はなぜ呼ばれたのですか？」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「あら？まだ聞いてなかったの？まぁいいわ。今説明します。」");
        Console.ReadLine();
        Console.WriteLine("女王\n「つい先日、東の火山でドラゴンが現れたとの情報が入ったの。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「ドラゴンですか！？」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「そこでね{0}くん、あなたにドラゴンを退治してきてもらいたいの。」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「ええ！？僕にはドラゴンなんて無理ですよ！」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「大丈夫！大丈夫！私も一緒に行きますから！」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「ええ！？女王様も一緒に！？」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「というか女王様が来てもあまり意味が無いような...」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「何か言いましたか？」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「いえ、なんでもないです...」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「そうと決まれば早速出発よ！ と、言いたいところなのだけれど」");
        Console.ReadLine();
        Console.WriteLine("女王\n「まずは旅の準備をしましょうか。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「何か買うんですか？」", me_name);
        Console.WriteLine();
        Console.WriteLine("女王\n「そうね、まずはあなたの装備を買いましょうか。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「僕、そんなお金ないですよ...」", me_name);
        Console.WriteLine();
        Console.WriteLine("女王\n「大丈夫です！これをあげましょう！」");
        Console.ReadLine();
        Console.WriteLine();
        Console.WriteLine("■{0}は女王様からポーション(5)　小型爆弾(2)を受け取った", me_name);
        Console.WriteLine();
        Console.WriteLine("■{0}は女王様から1000ゼニーを受け取った", me_name);
        // Starting funds and items, added with += to the fields' defaults of 0; 1000 covers both
        // weapons (300 + 500) with 200 left over.
        me_money += 1000;
        item1_kazu += 5;
        item2_kazu += 2;
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine("女王\n「では早速、町に行きましょう。」");
        Console.ReadLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine("■女王様がパーティに加わりました。");
        Console.ReadLine();
    }

    //二章への移行★
    public void story2()
    {
        // Dialogue only; it changes no fields. eririFlg, which adds eneA_name to the party list,
        // is set by house_battle before this runs.
        Console.WriteLine("{0}\n「グ、グエーッ！」", ene1_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「女王様！このスライムしゃべりました！」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「あら、随分とかわいらしいスライムね。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「な、何よ！あんたたち！」", ene1_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「またしゃべった！」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「当たり前じゃないのよ！私は元人間なんだから！」", ene1_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「ああ、あなた呪いをかけられたのね。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「そうよ。私も昔は冒険者をしていたわ。だけどある時ミスっちゃってね...」", ene1_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「って、そんなことあんたたちに関係ないでしょ！」", ene1_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「(誰も聞いてないんだけどなぁ...)」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「君、名前はあるの？」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「... {0}よ」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「{1}、じゃあ君も僕らと一緒に冒険しよう。」", me_name, eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「えっ...」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「もしかしたら呪いを解く方法がわかるかもしれないだろ！」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「いいですよね？女王様？」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「{0}がそう考えているならいいと思うわ。」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「でっ、でも私、こんな姿だし...」", eneA_name);
        Console.WriteLine();
        Console.WriteLine("{0}\n「そんなの関係ないよ！僕が必ず呪文を解く方法を見つけてみせる。」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「... わ、わかったわ。私も一緒に行く。」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「あら、顔が赤くなっているわよ？」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「うっ、うるさいわね！べっ、別にうれしくなんてないんだから...！」", eneA_name);
        Console.WriteLine();
        Console.WriteLine("■エリリがパーティに加わりました。");
        Console.WriteLine();
    }

    //クリア条件★
    public void story3()
    {
        // Reached from dragon_sceen after the dragon is beaten; it ends by calling ending, which
        // exits the process, so control never comes back to dragon_sceen.
        Console.WriteLine("{0}\n「や、やった... 倒した！！やりましたよ女王様！」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「やりましたね！{0}！」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「おっ.. おめでとう！{1}！」", eneA_name, me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「ありがとう！女王様！{1}！これも全部みんなのおかげだよ！」", me_name, eneA_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「確かに私たちも少しは助けになれたかもしれないけど」");
        Console.ReadLine();
        Console.WriteLine("女王\n「この結果はあなたの頑張りがあったからこそよ。胸を張っていいわ。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「そっ、そうよ！褒めているわけではないけど、よく頑張ったと思うわ！」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「でも、{1}の呪いを解いてあげることは出来なかった...」", me_name, eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「... い、いいのよそんなこと！一緒に冒険出来ただけでも楽しかったし。」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「あなたたち、さっき倒したドラゴンのところを見てみなさい。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「ん？何かが落ちている？」", me_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「それは解呪石。すべての呪いを解くことが出来る石と聞いているわ。」");
        Console.ReadLine();
        Console.WriteLine("女王\n「まさかドラゴンが持っていたなんて思わなかったけれど。」");
        Console.ReadLine();
        Console.WriteLine("{0}\n「ということはこれで{1}の呪文が解ける！やったな！{1}」", me_name, eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「嘘...　私、人間に戻れるの... 」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("女王\n「{0}、その石を持って胸に押し当ててみなさい。」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「こ、こう？」", eneA_name);
        Console.WriteLine();
        Console.WriteLine("エリリが石を胸に当てると、エリリを眩い光が込み、エリリは人間の姿に戻っていた。");
        Console.ReadLine();
        Console.WriteLine("{0}\n「わたし... 人の姿に戻れた...？ もうスライムじゃない...？」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「もう君はスライムなんかじゃないよ。ちゃんとした人間だ。」", me_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「って、なんで泣いているんだよ！？」", me_name, eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「わかんない... わかんないけど、うれしくて...うれしくて...」", eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「あの、スライムのときはわからなかったけど、{1}ってすごくかわいいね...」", me_name, eneA_name);
        Console.ReadLine();
        Console.WriteLine("{0}\n「なっ、何言ってんのよ... ばかぁ...」", eneA_name);
        Console.ReadLine();
        Console.WriteLine();
        Console.WriteLine("女王\n「うふふ。微笑ましいですね。」");
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.ReadLine();
        Console.WriteLine("こうして、ドラゴン討伐に成功し、一人の少女は救われ、平穏な生活が訪れた。");
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine("はずだった。");
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine("次回　第二章　魔術師学校の闇");
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine();
        Console.WriteLine("***** GAME CLEAR *****");
        Console.WriteLine();
        Console.WriteLine();
        // clearFlg is true on this path because dragon_sceen sets it before calling story3, so
        // ending prints the clear message.
        ending();
    }

    //バトル処理※
    public void battle1()
    {
        // end stops the round loop; it is set by a successful escape, by a win, or by declining to
        // retry after a loss.
        Boolean end = false;
        // Reset on entry so that a loss in this fight makes ending print the game-over text;
        // dragon_sceen sets it to true only after battle1 returns.
        clearFlg = false;
        // Skips the enemy's turn this round (bad input, no potion, fight can't be fled). It is
        // cleared at the top of every round.
        Boolean skipFlg = false;

        Console.WriteLine();
        Console.WriteLine("■{0}が現れた！", ene_name);
        Console.WriteLine();
        Console.WriteLine("{0}はどうする？", me_name);
        Console.WriteLine();

        do
        {
            skipFlg = false;

            //何も起きてない時
            Console.WriteLine("--------------------");
            Console.WriteLine("{0}のHP：{1}\n敵のHP：{2}", me_name, me_hp, ene_hp);
            Console.WriteLine("--------------------");
            Console.WriteLine("1：たたかう\n2：どうぐ\n3：にげる");
            Console.WriteLine("--------------------");

            // Input is compared as an exact string, so anything with extra spaces falls to the
            // default branch.
            string syori1 = Console.ReadLine();
            Console.WriteLine();

            switch (syori1)
            {
                case "1":
                    Console.WriteLine(me_name + "の攻撃！敵に{0}のダメージ！", me_atack);
                    Console.WriteLine();
                    // No floor at zero: attack 4 against a slime at 2 HP leaves -2, which the win
                    // check below treats the same as 0.
                    ene_hp = ene_hp - me_atack;
                    break;

                case "2":
                    // Only potions are listed and only "1" selects one; any other key sets
                    // skipFlg, so the enemy does not attack this round.
                    Console.WriteLine("1：{0}({1})", item1_name, item1_kazu);
                    var Sbattle1 = Console.ReadLine();
                    Console.WriteLine();

                    switch (Sbattle1)
                    {
                        case "1":

                            if (item1_kazu > 0)
                            {
                                Console.WriteLine("{0}は{1}を使った！", me_name, item1_name);
                                Console.WriteLine();
                                item1_kazu = item1_kazu - 1;
                            }

                            else
                            {
                                skipFlg = true;
                                Console.WriteLine("{0}を所持していない！", item1_name);
                                Console.ReadLine();
                                Console.WriteLine();
                                // This break leaves only the inner switch and skips the heal
                                // below; the outer break then ends the turn with skipFlg already
                                // set.
                                break;
                            }


                            // Heals 5 and clamps to me_hcap while recording before, after and
                            // gained amounts: at 9/10 HP the result is 10, cal3 = 1, printed as
                            // 9→10. Using a potion does not set skipFlg, so the enemy still
                            // attacks after the heal.
                            cal1 = me_hp;
                            me_hp = me_hp + 5;
                            if (me_hp > me_hcap)
                            {
                                me_hp = me_hcap;
                            }
                            cal2 = me_hp;
                            cal3 = cal2 - cal1;
                            Console.WriteLine("{0}のHPが{1}回復した\n", me_name, cal3);
                            Console.WriteLine("{0}→{1}", cal1, cal2);
                            Console.WriteLine();

                            break;


                        default:
                            skipFlg = true;
                            Console.WriteLine("女王「ちゃんと選択してくださいね？」");
                            Console.ReadLine();
                            Console.WriteLine();
                            break;
                    }
                    break;

                case "3":
                    // A new Random on each attempt; Next(51) yields 0..50. With escFlg true,
                    // 20..50 escapes (31 of 51 values) and 0..19 prints the failure and lets the
                    // enemy attack. With escFlg false the escape branch is closed, 0..21 prints
                    // the failure line, and every value then reaches the block below.
                    Random rnd = new Random();
                    var ran = rnd.Next(51);
                    if (escFlg == true && ran >= 20)
                    {
                        Console.WriteLine("上手く逃げ切れた！");
                        Console.ReadLine();
                        // With end set, the enemy turn below is skipped and the loop exits after
                        // this round; ene_hp is left as it is and is reset by the next
                        // ene*_change.
                        end = true;
                        break;
                    }
                    else if (ran <= 21)
                    {
                        Console.WriteLine("逃げられなかった！");
                        Console.ReadLine();
                    }
                    // For fights that can't be fled, skipFlg is set so the refusal doesn't also
                    // hand the enemy a free attack.
                    if (escFlg == false)
                    {
                        Console.WriteLine("女王\n「この戦いからは逃げられないようです。」");
                        Console.ReadLine();
                        Console.WriteLine();
                        skipFlg = true;
                        break;
                    }
                    break;

                default:

                    skipFlg = true;
                    Console.WriteLine("女王\n「ちゃんと選択してくださいね？」");
                    Console.WriteLine();
                    Console.ReadLine();
                    break;
            }

            //敵を倒した時
            if (ene_hp <= 0)
            {
                Console.WriteLine("{0}を倒した！", ene_name);
                Console.ReadLine();
                Console.WriteLine("{0}は{1}の経験値を取得した", me_name, ene_exp);
                Console.ReadLine();
                Console.WriteLine();
                // At most one level per win, because this is an if and not a loop: from 0 exp at
                // level 1 (threshold 3), the dragon's 30 exp gives level 2 with 27 exp against a
                // new threshold of 6, and the next win levels up again.
                me_exp = me_exp + ene_exp;
                if (me_exp >= me_explange)
                {
                    Console.WriteLine("{0}はレベルアップした！", me_name);
                    me_level = me_level + 1;
                    me_hcap = me_hcap + 2;
                    me_hp = me_hcap;
                    me_atack = me_atack + 1;
                    // Subtracting before doubling measures the surplus against the old threshold:
                    // 5 exp against 3 leaves 2, then the threshold becomes 6.
                    me_exp = me_exp - me_explange;
                    me_explange = me_explange * 2;
                    Console.WriteLine("--------------------");
                    Console.WriteLine("レベル：{0}\n攻撃力：{1}\n体力：{2}/{3}\n次のレベルまで：{4}/{5}", me_level, me_atack, me_hp, me_hcap, me_exp, me_explange);
                    Console.WriteLine("--------------------");
                    Console.ReadLine();
                }

                // Setting end also blocks the enemy turn below, since that check requires end ==
                // false.
                end = true;
            }

            //敵の攻撃タイム
            if (end == false && skipFlg == false)
            {
                Console.WriteLine("敵の攻撃！{0}に{1}のダメージ！", me_name, ene_atack);
                Console.ReadLine();
                me_hp = me_hp - ene_atack;
                Console.WriteLine();
            }

            //ゲームオーバー時
            while (me_hp <= 0)
            {
                Console.WriteLine("■{0}は力尽きた", me_name);
                Console.WriteLine();
                Console.WriteLine();
                Console.WriteLine("***** GAME OVER *****");
                Console.WriteLine();
                Console.WriteLine("---------------------");
                Console.WriteLine("リトライしますか？");
                Console.WriteLine("---------------------");
                Console.WriteLine("1：はい\n2：いいえ");
                Console.WriteLine("---------------------");
                string Sbattle = Console.ReadLine();

                switch (Sbattle)
                {
                    case "1":
                        // Called from inside this loop. It does not return, as house_main never
                        // does.
                        main1.Main();
                        break;
                    case "2":
                        clearFlg = false; //なんかやべぇ気がするから毎回書いてる
                        end = true;
                        // With clearFlg false, ending prints the game-over thanks and terminates
                        // the process.
                        ending();
                        break;
                    // Any other answer shows the game-over prompt again.
                    default:
                        break;
                }

            }

        } while (end == false);

    }
#region[ 平原メイン ]
    //平原メイン
    public void house_main()
    {
        // end is never set to true in this method, so the hub loop runs until a call it makes
        // exits the process.
        Boolean end = false;

        do
        {
            //何も起きてない時
            Console.WriteLine("-----------------------------------------------------------------------------");
            Console.WriteLine("{0}の家", me_name);
            Console.WriteLine("-----------------------------------------------------------------------------");
            Console.WriteLine("1：戦闘に行く　　　　・・・　戦闘での経験値取得が出来ます。\n2：町に行く　　　　　・・・　鍛冶屋、道具屋などがあります。\n3：ステータスを見る　・・・　現在のプレイヤーステータスを見ることが出来ます。");
            Console.WriteLine("-----------------------------------------------------------------------------");

            string syori1 = Console.ReadLine();
            Console.WriteLine();

            switch (syori1)
            {
                case "1":
                    // Before any weapon is bought (preFlg false), the queen's reminder is shown
                    // and house_main is entered again; that call loops on its own and does not
                    // return here.
                    if (preFlg == false)
                    {
                        Console.WriteLine("女王\n「まずは装備を整えましょう。」");
                        Console.WriteLine();
                        house_main();
                    }
                    house_battle();
                    Console.WriteLine();
                    break;

                case "2":
                    house_town();
                    Console.WriteLine();
                    break;


                case "3":
                    Console.WriteLine("--------------------");
                    Console.WriteLine("{0}のステータス", me_name);
                    Console.WriteLine("--------------------");
                    // The placeholders are numbered out of order: {6} is me_money, while {4}/{5}
                    // are me_exp and me_explange.
                    Console.WriteLine("レベル：{0}\n攻撃力：{1}\n体力：{2}/{3}\n所持金：{6}\n次のレベルまで：{4}/{5}", me_level, me_atack, me_hp, me_hcap, me_exp, me_explange, me_money);
                    Console.WriteLine("--------------------");
                    Console.WriteLine("装備");
                    Console.WriteLine("--------------------");
                    // else if: when both weapons have been bought, only wepon1_name is listed.
                    if (wepon1_flg == true)
                    {
                        Console.WriteLine("{0}", wepon1_name);
                    }
                    else if (wepon2_flg == true)
                    {
                        Console.WriteLine("{0}", wepon2_name);
                    }
                    Console.WriteLine("--------------------");
                    Console.WriteLine("アイテム");
                    Console.WriteLine("--------------------");
                    if (item1_kazu > 0)
                    {
                        Console.WriteLine("{0}({1})", item1_name, item1_kazu);
                    }
                    if (item2_kazu > 0)
                    {
                        Console.WriteLine("{0}({1})", item2_name, item2_kazu);
                    }
                    if (item3_kazu > 0)
                    {
                        Console.WriteLine("{0}({1})", item3_name, item3_kazu);
                    }
                    // Printed only when all three counts are 0 or less, i.e. when none of the
                    // three item lines above printed.
                    if (item1_kazu <= 0 && item2_kazu <= 0 && item3_kazu <= 0)
                    {
                        Console.WriteLine();
                        Console.WriteLine("アイテムを所持していません");
                        Console.WriteLine();
                    }
                    Console.WriteLine("--------------------");
                    Console.WriteLine("{0}のパーティ", me_name);
                    Console.WriteLine("--------------------");
                    Console.WriteLine("・{0}\n・女王様", me_name);
                    // eririFlg is set by house_battle on the third plains trip, so the party list
                    // grows from then on.
                    if (eririFlg == true)
                    {
                        Console.WriteLine("・{0}", eneA_name);
                    }
                    Console.WriteLine("--------------------");
                    Console.ReadLine();
                    break;

                default:
                    Console.WriteLine("女王「ちゃんと入力してくださいね？」");
                    Console.ReadLine();
                    break;
            }
        }
        while (end == false);
    }
    /// <summary>
    /// Set in house_battle just before the Eriri fight; the only other place that reads it is the
    /// party list in house_main.
    /// </summary>
    public bool eririFlg;
#endregion

    //平原のバトル部分
    public void house_battle()
    {
        Boolean end = false;

        do
        {
            Console.WriteLine("■どこに行く？");
            Console.WriteLine();
            Console.WriteLine("------------------------------------------");
            Console.WriteLine("1：始めの平原　・・・　弱い敵が多い。\n2：始原の遺跡　・・・　少し強い敵もいる。\n3：東の火山　　・・・　ドラゴンが棲んでいる。");
            Console.WriteLine("------------------------------------------");

            // Next(4) yields 0..3 and is drawn before the choice is read, so each pass through
            // this menu gets a fresh roll.
            Random rnd = new Random();
            var ran = rnd.Next(4);

            string SBattle = Console.ReadLine();
            Console.WriteLine();

            switch (SBattle)
            {
                case "1":

                    // count tallies plains visits. On exactly the third, ran is forced to 4, a
                    // value Next(4) never returns, so the Eriri fight happens once and later
                    // visits go back to random enemies.
                    count++;
                    if (count == 3)
                    {
                        ran = 4;
                        eririFlg = true;
                    }

                    // Plains odds: 1 gives ene3_change, 2 gives ene2_change, and 0 or 3 fall to
                    // the else and give ene1_change, so the slime is twice as likely as either of
                    // the others.
                    if (ran == 1)
                    {
                        ene3_change();
                        battle1();
                        end = true;
                        break;
                    }
                    else if (ran == 2)
                    {
                        ene2_change();
                        battle1();
                        end = true;
                        break;
                    }
                    else if (ran == 4)
                    {
                        eneA_change();
                        battle1();
                        end = true;
                        // story2 runs only after battle1 returns, which happens only on a win
                        // because eneA_change sets escFlg false; a loss goes to battle1's
                        // game-over prompt instead.
                        story2();
                        break;
                    }
                    else
                    {
                        ene1_change();
                        battle1();
                        end = true;
                        break;
                    }

                case "2":

                    // Ruins odds with ran in 0..3: 1 gives ene4_change, 2 gives ene3_change, and 0
                    // or 3 give ene2_change. count is not changed on this path.
                    if (ran == 1)
                    {
                        ene4_change();
                        battle1();
                        end = true;
                        break;
                    }
                    else if (ran == 2)
                    {
                        ene3_change();
                        battle1();
                        end = true;
                        break;
                    }
                    else
                    {
                        ene2_change();
                        battle1();
                        end = true;
                        break;
                    }

                case "3":
                    // end is left false, so declining in dragon_sceen returns here and the
                    // destination menu is shown again.
                    dragon_sceen();
                    break;

                default:
                    Console.WriteLine("女王「ちゃんと入力してくださいね？」");
                    Console.ReadLine();
                    break;

            }
        } while (end == false);

    }

    public void house_town()
    {
        // Every listed choice sets end, so the town menu serves one visit and then returns to
        // house_main; an unlisted key waits for Enter and shows the menu again.
        Boolean end = false;


        do
        {
            Console.WriteLine("■どこに行く？");
            Console.WriteLine();
            Console.WriteLine("--------------------");
            Console.WriteLine("1：道具屋\n2：鍛冶屋\n3：酒場");
            Console.WriteLine("--------------------");
            string syori1 = Console.ReadLine();
            Console.WriteLine();

            switch (syori1)
            {
                case "1":
                    // Until a weapon is bought, choosing the item shop shows the reminder and then
                    // opens WeponShop instead.
                    if (preFlg == false)
                    {
                        Console.WriteLine("女王\n「道具を見るのは装備を揃えてからにしましょう。」");
                        Console.ReadLine();
                        Console.WriteLine("鍛冶屋\n「何が欲しいんだ？」");
                        WeponShop();
                        end = true;
                        break;

                    }
                    Console.WriteLine("道具屋\n「いらっしゃい。各種便利なものを取り揃えているよ。」");
                    ItemShop();
                    end = true;
                    break;

                case "2":
                    Console.WriteLine("鍛冶屋\n「何が欲しいんだ？」");
                    WeponShop();
                    end = true;
                    break;



                case "3":
                    Console.WriteLine("未実装");
                    end = true;
                    break;

                default:
                    Console.ReadLine();
                    break;
            }
        } while (end == false);
    }



    //道具系、鍛冶屋系のメソッド
    public void ItemShop()
    {
        Boolean end = false;

        do
        {
            Console.WriteLine();
            Console.WriteLine("---------------------------------");
            Console.WriteLine("道具屋　イリレス商店");
            Console.WriteLine("---------------------------------");
            Console.WriteLine("1：{0}         {1}ゼニー", item1_name, item1_hm);
            Console.WriteLine("2：{0}           {1}ゼニー", item2_name, item2_hm);
            Console.WriteLine("3：{0}   {1}ゼニー", item3_name, item3_hm);
            Console.WriteLine();
            Console.WriteLine("9：戻る");
            Console.WriteLine("---------------------------------");

            string SItemShop = Console.ReadLine();
            Console.WriteLine();

            switch (SItemShop)
            {
                case "1":
                    // Copy-in/copy-out: the chosen item's price, name and count go into the shared
                    // scratch fields, item_buy changes item_kazu and me_money, and the new count
                    // is copied back; e.g. 5 potions plus a purchase of 3 makes item_kazu 8, which
                    // becomes item1_kazu.
                    item_hm = item1_hm;
                    item_name = item1_name;
                    item_kazu = item1_kazu;
                    item_buy();
                    item1_kazu = item_kazu;
                    item_kazu = 0;
                    break;

                case "2":
                    item_hm = item2_hm;
                    item_name = item2_name;
                    item_kazu = item2_kazu;
                    item_buy();
                    item2_kazu = item_kazu;
                    item_kazu = 0;
                    break;

                case "3":
                    item_hm = item3_hm;
                    item_name = item3_name;
                    item_kazu = item3_kazu;
                    item_buy();
                    item3_kazu = item_kazu;
                    item_kazu = 0;
                    break;

                case "9":
                    Console.WriteLine("道具屋\n「ありがとう。また来てください。」");
                    Console.ReadLine();
                    end = true;
                    break;

                default:

                    // Unlisted input waits for Enter and then redraws the price list.
                    Console.ReadLine();
                    break;
            }
        } while (end == false);

    }

    /// <summary>
    /// Buying only deducts money and sets the wepon flag and preFlg, which unlocks battle and the
    /// item shop. Buying the same thing again charges again.
    /// </summary>
    public void WeponShop()
    {
        Boolean end = false;

        do
        {
            Console.WriteLine();
            Console.WriteLine("---------------------------------");
            Console.WriteLine("鍛冶屋　ガストン工房");
            Console.WriteLine("---------------------------------");
            Console.WriteLine("1：{0}          {1}ゼニー", wepon1_name, wepon1_hm);
            Console.WriteLine("2：{0}  {1}ゼニー", wepon2_name, wepon2_hm);
            Console.WriteLine();
            Console.WriteLine("9：戻る");
            Console.WriteLine("---------------------------------");

            string Sbuy = Console.ReadLine();
            Console.WriteLine();

            switch (Sbuy)
            {
                case "1":

                    // Affordability is checked before deducting, so money cannot go negative: with
                    // 1000, wepon2 (500) leaves 500, and with 400 the same purchase is refused.
                    if (me_money - wepon1_hm >= 0)
                    {
                        me_money = me_money - wepon1_hm;
                        wepon1_flg = true;
                        preFlg = true;
                        Console.WriteLine("{0}を買いました", wepon1_name);
                        Console.ReadLine();
                    }
                    else
                    {
                        Console.WriteLine("お金が足りません");
                        Console.ReadLine();
                    }


                    break;

                case "2":

                    if (me_money - wepon2_hm >= 0)
                    {
                        me_money = me_money - wepon2_hm;
                        wepon2_flg = true;
                        preFlg = true;
                        Console.WriteLine("{0}を買いました", wepon2_name);
                        Console.ReadLine();
                    }

                    else
                    {
                        Console.WriteLine("お金が足りません");
                        Console.ReadLine();
                    }

                    break;

                case "9":

                    // Only "9" leaves the shop; a purchase keeps the loop open so more can be
                    // bought.
                    Console.WriteLine("鍛冶屋\n「ありがとよ。」");
                    Console.ReadLine();
                    end = true;
                    break;

                default:

                    Console.ReadLine();
                    break;
            }
        } while (end == false);
    }

    //ドラゴン

    public void dragon_sceen()
    {
        Boolean end = false;

        do
        {
            Console.WriteLine("女王\n「ドラゴンはとても強敵です。それでも挑みますか？」");
            Console.WriteLine();
            Console.WriteLine("--------------------");
            Console.WriteLine("1：はい\n2：いいえ");
            Console.WriteLine("--------------------");

            string syori1 = Console.ReadLine();
            Console.WriteLine();

            switch (syori1)
            {
                case "1":
                    // eneB_change sets escFlg false, so battle1 leaves its loop only by winning; a
                    // loss stays in battle1's game-over prompt.
                    eneB_change();
                    battle1();
                    // Must come after battle1, because battle1 resets clearFlg to false on entry;
                    // story3 then reaches ending with it true.
                    clearFlg = true;
                    story3();
                    ending();
                    end = true;
                    break;

                case "2":
                    end = true;
                    break;

                // Unrecognised input prints the reminder without pausing and asks again.
                default:
                    Console.WriteLine("女王\n「ちゃんと選択してくださいね？」");
                    break;
            }
        } while (end == false);
    }
    //冒険のチュートリアル
    public Boolean preFlg;

    //値段を設定して、個数を分数だけ増やし、所持金を値段×個数減らす
    public void item_buy()
    {
        Console.Write("いくつ買いますか？ --- ");
        string Sbuy = Console.ReadLine();
        int Kbuy;
        // TryParse rejects non-numbers and the Kbuy > 0 test rejects 0 and negatives; in either
        // case nothing is bought and no message is shown.
        if (int.TryParse(Sbuy, out Kbuy) && Kbuy > 0)
        {
            // The long cast keeps price × count from overflowing int: 30 × 100000000 would wrap as
            // an int but here simply fails the check. When the check passes, the product is at
            // most me_money, so the int multiply below cannot overflow.
            if (me_money - (long)item_hm * Kbuy >= 0)
            {
                // item_hm becomes the total cost: 3 potions at 30 gives 90, so 1000 money becomes
                // 910 and item_kazu rises by 3.
                item_hm = item_hm * Kbuy;
                me_money = me_money - item_hm;
                item_kazu = item_kazu + Kbuy;
                Console.WriteLine("{0}を{1}個買いました", item_name, Kbuy);
                Console.ReadLine();
            }
            else
            {
                Console.WriteLine("お金が足りません");
                Console.ReadLine();
            }
        }
        // Reset on every path, success or not; ItemShop sets both again before each call.
        item_name = null;
        item_hm = 0;
    }


    //**名前が入力されたかの確認も出来るように。
    public void name_check()
    {
        Boolean end = false;

        do
        {
            Console.Write("■あなたの名前は？---");
            me_name = Console.ReadLine();
            Console.WriteLine();

            // Only the empty string is rejected; a name made of spaces has length 1 or more and is
            // accepted.
            if (me_name.Length < 1)
            {
                Console.WriteLine("女王\n「ちゃんと入力してくださいね？」");
                Console.ReadLine();
                Console.WriteLine();
                end = false;
            }
            else
            {
                end = true;
            }
        } while (end == false);
    }



    public void tutorial_check()
    {
        Boolean end = false;

        do
        {
            Console.WriteLine("■冒険のチュートリアルを聞きますか？");
            Console.WriteLine();
            Console.WriteLine("---------------");
            Console.WriteLine("1：はい\n2：いいえ");
            Console.WriteLine("---------------");
            string t_check = Console.ReadLine();
            Console.WriteLine();

            // Only "1" and "2" end the loop; anything else shows the retry message and waits for
            // Enter.
            switch (t_check)
            {
                case "1":
                    // Choosing 1 waits for one more Enter before the tutorial text starts.
                    Console.ReadLine();
                    Console.WriteLine();
                    tutorial();
                    end = true;
                    break;

                case "2":
                    Console.WriteLine();
                    end = true;
                    break;

                default:
                    Console.WriteLine("もう一度入力してください");
                    Console.WriteLine();
                    Console.ReadLine();
                    break;
            }
        } while (end == false);
    }

    public void tutorial()
    {
        Console.WriteLine("このゲームはテキストアドベンチャーゲームです。\nプレイヤーがコマンドによって次の行動を選択します。");
        Console.ReadLine();
        Console.WriteLine("--------------------");
        Console.WriteLine("{0}の家", me_name);
        Console.WriteLine("--------------------");
        Console.WriteLine("1：戦闘に行く\n2：町に行く\n3：ステータスを見る");
        Console.WriteLine("--------------------");
        Console.WriteLine();
        Console.WriteLine("プレイヤーが家にいるときはこのような選択画面が出ます。\nここで次の行動を選択をします。\nまずは、戦闘をしてみましょう。");
        Console.WriteLine();
        Console.ReadLine();
        Console.WriteLine();
        // Loads ene0 only so its name, HP and exp can be printed; the fight is scripted, no choice
        // is read, and ene_hp is never lowered.
        ene0_change();
        Console.WriteLine("■{0}が現れた！", ene_name);
        Console.WriteLine();
        Console.ReadLine();
        Console.WriteLine("{0}はどうする？", me_name);
        Console.WriteLine();
        Console.WriteLine("--------------------");
        Console.WriteLine("{0}のHP：{1}\n敵のHP：{2}", me_name, me_hp, ene_hp);
        Console.WriteLine("--------------------");
        Console.WriteLine("1：たたかう\n2：どうぐ\n3：にげる");
        Console.WriteLine("--------------------");
        Console.WriteLine();
        Console.WriteLine("ここで次の行動を選択します。\n自分のHPと敵のHPをよく確認して戦いましょう。\nでは、1を選んで攻撃してみましょう。");
        Console.WriteLine();
        Console.ReadLine();
        Console.WriteLine(me_name + "の攻撃！敵に{0}のダメージ！", me_atack);
        Console.WriteLine();
        Console.ReadLine();
        Console.WriteLine("{0}を倒した！", ene_name);
        Console.ReadLine();
        Console.WriteLine("{0}は{1}の経験値を取得した", me_name, ene_exp);
        Console.ReadLine();
        Console.WriteLine();
        // Experience is awarded for real, using the same level-up rule as battle1: from 0 exp at
        // level 1, ene0's 3 exp meets the threshold of 3 and gives level 2, 12/12 HP, attack 4,
        // exp 0 and a next threshold of 6.
        me_exp = me_exp + ene_exp;
        if (me_exp >= me_explange)
        {
            Console.WriteLine("{0}はレベルアップした！", me_name);
            me_level = me_level + 1;
            me_hcap = me_hcap + 2;
            me_hp = me_hcap;
            me_atack = me_atack + 1;
            me_exp = me_exp - me_explange;
            me_explange = me_explange * 2;
            Console.WriteLine("--------------------");
            Console.WriteLine("レベル：{0}\n攻撃力：{1}\n体力：{2}/{3}\n次のレベルまで：{4}/{5}", me_level, me_atack, me_hp, me_hcap, me_exp, me_explange);
            Console.WriteLine("--------------------");
            Console.ReadLine();
        }
        Console.WriteLine("無事、敵を倒すことが出来ましたね。\nこのように敵を倒すと経験値が得られ、レベルアップする事が出来ます。\n今回の敵は強くはありませんでしたが、もっと手強いモンスターも現れるかも。");
        Console.WriteLine();
        Console.WriteLine("チュートリアルは終了です。次の行動を選択してください。");
        Console.WriteLine();


    }
    /// <summary>
    /// The five field writes fully replace the previous enemy, so nothing carries over from an
    /// earlier fight, including a negative ene_hp. Slime: 6 HP takes two hits at attack 3.
    /// </summary>
    public void ene1_change()
    {
        escFlg = true;
        ene_name = ene1_name;
        ene_atack = 1;
        ene_hp = 6;
        ene_exp = 5;
    }

    /// <summary>
    /// Skeleton stats: 9 HP takes three hits at attack 3 or 4, and two at attack 5 or more.
    /// </summary>
    public void ene2_change()
    {
        escFlg = true;
        ene_name = ene2_name;
        ene_atack = 2;
        ene_hp = 9;
        ene_exp = 8;
    }

    public void ene3_change()
    {
        escFlg = true;
        ene_name = ene3_name;
        ene_atack = 2;
        ene_hp = 10;
        ene_exp = 10;
    }

    public void ene4_change()
    {
        escFlg = true;
        ene_name = ene4_name;
        ene_atack = 4;
        ene_hp = 14;
        ene_exp = 15;
    }

    /// <summary>
    /// escFlg false; only tutorial calls this, and tutorial never calls battle1.
    /// </summary>
    public void ene0_change()
    {
        escFlg = false;
        ene_name = ene0_name;
        ene_atack = 1;
        ene_hp = 3;
        ene_exp = 3;
    }

    /// <summary>
    /// Fights under ene1_name, so the battle screen shows a slime; escFlg false makes this fight
    /// impossible to flee in battle1.
    /// </summary>
    public void eneA_change() //エリリ
    {
        escFlg = false;
        Console.WriteLine("{0}\n「ん？このスライム他のと少し違うような...」", me_name);
        Console.ReadLine();
        ene_name = ene1_name;
        ene_atack = 2;
        ene_hp = 3;
        ene_exp = 3;
    }
    /// <summary>
    /// Dragon: 20 HP and 8 attack. At level 2 (attack 4, 12 HP) the first exchange leaves the
    /// player at 4 HP and the second at -4, long before the fifth hit the dragon needs.
    /// </summary>
    public void eneB_change()
    {
        escFlg = false;
        Console.WriteLine("{0}\n「絶対に倒して見せる！」", me_name);
        Console.ReadLine();
        ene_name = eneB_name;
        ene_atack = 8;
        ene_hp = 20;
        ene_exp = 30;
    }
    /// <summary>
    /// Picks ending's message: battle1 sets it to false on entry and again on its no-retry path,
    /// and only dragon_sceen sets it to true, after a win.
    /// </summary>
    public bool clearFlg;
    /// <summary>
    /// Plains visits, counted by house_battle and compared with 3 to trigger the Eriri encounter.
    /// </summary>
    public int count;
    public void ending()
    {
        // Both branches wait for Enter and then call Environment.Exit(0), so ending never returns
        // to its caller.
        if (clearFlg == false)
        {
            Console.WriteLine();
            Console.WriteLine();
            Console.WriteLine("-----------------------------------------------------------------------------------------------------------------------");
            Console.WriteLine("「僕のRPGがこんなに華やかなわけがない！」をプレイして頂き、ありがとうございました！\n残念ながら、ゲームオーバーとなりましたが、楽しんでいただけたでしょうか？\n何度でも再挑戦は出来ますので、是非また挑戦してみてください！\n(現状では)レベリングが全てのゲームになってしまっているので...");
            Console.WriteLine();
            Console.WriteLine("制作：Sample Game Works TaroSample");
            Console.WriteLine("Twitter：https://twitter.com/sample_dev");
            Console.WriteLine("----------------------------------------------------------------------------------------------------------------------");
            Console.ReadLine();
            Environment.Exit(0);
        }
        else if (clearFlg == true)
        {
            Console.WriteLine("-----------------------------------------------------------------------------------------------------------------------");
            Console.WriteLine("「僕のRPGがこんなに華やかなわけがない！」をプレイして頂き、ありがとうございました！\nなんとこのプログラム、メインのクラスだけで1300ステップです(白目)\n直す気力が全く出てこない笑");
            Console.WriteLine();
            Console.WriteLine("制作：Sample Game Works TaroSample");
            Console.WriteLine("Twitter：https://twitter.com/sample_dev");
            Console.WriteLine("-----------------------------------------------------------------------------------------------------------------------");
            //コンソールの表示を見やすくするためのだけのコード
            Console.ReadLine();
            Environment.Exit(0);
        }
    }
}
