/*
 * Runs the game: title, opening story, tutorial check, then the home menu.
 */
using System;


//起動とリトライ時のスタート地点
class main1
{
    public static void Main()
    {
        rpgadv1 game = new rpgadv1();
        game.title();
        game.story1();
        game.tutorial_check();
        game.house_main();
    }
}
