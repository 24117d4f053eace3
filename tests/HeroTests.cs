/*
 * Checks the hero, enemy-contact, effect-spawner, skill-slot, ally and follower components by
 * driving them through the shared Engine frame clock and reading back positions, Animator
 * parameters and static flags. Each test builds its own objects through the GameTest helpers,
 * advances time with Frame or Run, and asserts on values the components publish as statics (Darah,
 * Player, SkillCooldown, Gold and others). Tests that change a static such as Player.kanan set it
 * back before the next phase, because later steps in the same test read it again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HeroTests : GameTest
{
    [Fact]
    public void Job3_hero_runs_along_its_facing_and_jumps_only_from_the_ground()
    {
        var hero = Hero();
        var body = hero.GetComponent<Rigidbody2D>();
        var anim = hero.GetComponent<Animator>();
        // One frame first so the hero's start-up runs before any key is pressed.
        Engine.Frame();
        Engine.Press(KeyCode.D);
        // Holding D for one second should carry the hero to about x = 15, which works out to a run
        // speed of about 15 units per second from the start point.
        Engine.Run(1);
        Assert.InRange(hero.transform.position.x, 14.7f, 15.1f);
        Assert.True(anim.GetBool("run"));
        Engine.Release(KeyCode.D);
        Engine.Press(KeyCode.A);
        Engine.Run(1);
        // The first step of a turn is still taken along the old facing.
        Assert.InRange(hero.transform.position.x, 0.2f, 0.8f);
        // A rotation whose y component is 1 is a 180° turn about the Y axis, so this shows the
        // hero now faces left.
        Assert.Equal(1f, hero.transform.rotation.y, 3);
        Engine.Release(KeyCode.A);
        Engine.Frame();
        Assert.False(anim.GetBool("run"));
        // Player.kanan on its own, with no key held, moves the hero right: about 15 units in a
        // second, and the facing goes back to rotation y = 0.
        Player.kanan = true;
        Engine.Run(1);
        Assert.InRange(hero.transform.position.x, 14.7f, 15.3f);
        Assert.Equal(0f, hero.transform.rotation.y, 3);
        Player.kanan = false;

        // The first JUMPING from the ground sets an upward speed of exactly 19 and raises the jump
        // parameter.
        hero.JUMPING();
        Assert.Equal(19f, body.velocity.y);
        Assert.True(anim.GetBool("jump"));
        // Zeroing the speed without landing proves that the second call is refused because the
        // hero is still airborne, not because the speed is still 19.
        body.velocity = new Vector2(0, 0);
        hero.JUMPING();
        Assert.Equal(0f, body.velocity.y);
        Land(hero.gameObject);
        Assert.False(anim.GetBool("jump"));
        // While nyerang is set, even a grounded hero cannot jump. Once it is cleared, the same
        // call gives 19 again.
        hero.nyerang = true;
        hero.JUMPING();
        Assert.Equal(0f, body.velocity.y);
        hero.nyerang = false;
        hero.JUMPING();
        Assert.Equal(19f, body.velocity.y);
    }

    [Fact]
    public void Job4_attack_buttons_fire_their_trigger_and_raise_the_skill_flags()
    {
        var hero = Hero();
        var anim = hero.GetComponent<Animator>();
        Engine.Frame();
        // Each attack button sets its own Animator trigger. Attack2 and Attack5 also raise the
        // matching SkillCooldown and skillnocooldown flags (satu, empat).
        hero.Attack();
        Engine.Frame();
        Assert.True(anim.GetBool("attack1"));
        hero.Attack2();
        Engine.Frame();
        Assert.True(anim.GetBool("attack2") && SkillCooldown.satu && skillnocooldown.satu);
        hero.Attack5();
        Engine.Frame();
        Assert.True(anim.GetBool("attack5") && SkillCooldown.empat && skillnocooldown.empat);
    }

    [Fact]
    public void A_skill_in_the_air_skips_SkillCooldown_and_a_dead_hero_cannot_attack()
    {
        var hero = Hero();
        var anim = hero.GetComponent<Animator>();
        Engine.Frame();
        // The hero is airborne here, and the skill used in the air sets skillnocooldown.dua while
        // SkillCooldown.dua stays false.
        hero.JUMPING();
        hero.Attack3();
        Engine.Frame();
        Assert.True(anim.GetBool("attack3") && skillnocooldown.dua);
        Assert.False(SkillCooldown.dua);

        Land(hero.gameObject);
        // The trigger is reset after landing so that a leftover attack1 cannot make the dead-hero
        // check pass by accident.
        anim.ResetTrigger("attack1");
        // With Darah.darah at 0 the hero is dead, and Attack must not set attack1.
        Darah.darah = 0;
        hero.Attack();
        Engine.Frame();
        Assert.False(anim.GetBool("attack1"));
    }

    [Fact]
    public void Job5_enemy_contact_takes_health_and_death_is_counted_once()
    {
        var hero = Hero();
        Engine.Frame();
        // Player.kanan is raised here so that the end of the test can show that death clears it.
        Player.kanan = true;
        Touch(hero.gameObject, "Enemy");
        // A plain Enemy contact takes 0.015 of full health, 1 to 0.985, and shows efekbos.
        Assert.Equal(0.985f, Darah.darah, 4);
        Assert.True(hero.efekbos.activeSelf);

        // 0.05 health minus EnemyGolem4's 0.1 share goes below zero. Two frames then pass, so a
        // death that was counted on each frame would leave winchestbronze above 1.
        Darah.darah = 0.05f;
        Touch(hero.gameObject, "EnemyGolem4");
        Engine.Frame();
        Engine.Frame();
        Assert.True(hero.GetComponent<Animator>().GetBool("mati"));
        Assert.Equal(1, Gold.winchestbronze);
        Assert.False(Player.kanan || Player.bisa);
    }

    [Fact]
    public void Each_enemy_tag_takes_its_share_unless_the_hero_is_shielded()
    {
        var hero = Hero();
        Engine.Frame();
        // Each enemy tag paired with the fraction of full health one contact takes. musuh takes
        // nothing.
        var shares = new (string, float)[]
        {
            ("Enemy", 0.015f), ("EnemyRB1", 0.02f), ("EnemyRB2", 0.025f), ("EnemyRB3", 0.03f), ("EnemyRB4", 0.035f),
            ("EnemyGolem", 0.04f), ("EnemyGolem2", 0.05f), ("EnemyGolem3", 0.07f), ("EnemyGolem4", 0.1f), ("musuh", 0f),
        };
        foreach (var (tag, share) in shares)
        {
            // Health is reset to 1 before each touch, so every share is checked on its own as 1 −
            // share.
            Darah.darah = 1;
            Touch(hero.gameObject, tag);
            Assert.Equal(1 - share, Darah.darah, 4);
        }
        Darah.darah = 1;
        // With Player.kebal set, an EnemyGolem4 touch shows shieldest and takes no health. With
        // kebalnyerang set instead, a second touch takes none either, so health is still 1 after
        // both.
        Player.kebal = true;
        Touch(hero.gameObject, "EnemyGolem4");
        Engine.Frame();
        Assert.True(hero.shieldest.activeSelf);
        Player.kebal = false;
        hero.kebalnyerang = true;
        Touch(hero.gameObject, "EnemyGolem4");
        Assert.Equal(1f, Darah.darah);
    }

    [Fact]
    public void Job6_arena_edges_fade_and_wrap_the_hero_after_027_s()
    {
        var hero = Hero();
        Engine.Frame();
        // Touching the left edge shows InBLACK at once. The hero stays put for 0.25 s, and by 0.3
        // s it is moved to (50.5, −1.5) at the far side.
        Touch(hero.gameObject, "bataskiri");
        Assert.True(hero.InBLACK.activeSelf);
        Engine.Run(0.25f);
        Assert.Equal(0f, hero.transform.position.x);
        Engine.Run(0.05f);
        Assert.Equal((50.5f, -1.5f), (hero.transform.position.x, hero.transform.position.y));
        // The right edge does the same in mirror, sending the hero to x = −50.5 after 0.3 s.
        Touch(hero.gameObject, "bataskanan");
        Engine.Run(0.3f);
        Assert.Equal(-50.5f, hero.transform.position.x);
    }

    [Fact]
    public void Job8_effect_flags_spawn_their_prefab_at_the_spot()
    {
        var hero = Hero();
        hero.prefabC = Obj("fx");
        hero.transform.position = new Vector3(3, 1);
        Engine.Frame();
        // splashC spawns prefabC at the hero's own x (3). Keeping the flag on for 0.1 s still
        // gives only one copy.
        hero.splashC = true;
        Engine.Run(0.1f);
        Assert.Equal(1, Count("fx"));
        Assert.Equal(3f, GameObject.FindWithTag("fx").transform.position.x);
        // The flag has to drop to false for a frame before raising it again spawns a second copy.
        hero.splashC = false;
        Engine.Frame();
        hero.splashC = true;
        Engine.Frame();
        Assert.Equal(2, Count("fx"));

        var summon = Obj();
        summon.AddComponent<PrefabSummon>().prefabB = Obj("summoned");
        summon.SetActive(true);
        var spawner = Obj();
        spawner.AddComponent<aktif>().Prefab = Obj("spawned");
        spawner.SetActive(true);
        Engine.Frame();
        // Within 0.05 s of PrefabSummon.aktifinB being raised there are 3 summoned copies, and the
        // aktif spawner has made 4 of its prefab.
        PrefabSummon.aktifinB = true;
        Engine.Run(0.05f);
        Assert.Equal(3, Count("summoned"));
        Assert.Equal(4, Count("spawned"));
    }

    [Fact]
    public void Job25_a_used_skill_plays_the_cooldown_of_its_level_and_an_unlearnt_slot_hides()
    {
        var hero = Hero();
        var slot = Obj();
        var anim = slot.AddComponent<Animator>();
        // With STATUSskill3 set, the slot's Animator follows statusPLAYER.skill3.
        slot.AddComponent<SkillCooldown>().STATUSskill3 = true;
        statusPLAYER.skill3 = 1;
        slot.SetActive(true);
        Engine.Frame();
        for (int level = 1; level <= 5; level++)
        {
            statusPLAYER.skill3 = level;
            hero.Attack4();
            Engine.Run(0.05f);
            Assert.True(anim.GetBool("use" + level));
            // Exactly one of use1 to use5 is on after each use, and it is the one for the current
            // level, so an earlier level's flag must have been cleared.
            Assert.Equal(1, new[] { 1, 2, 3, 4, 5 }.Count(i => anim.GetBool("use" + i)));
        }
        // A level of 0 means the skill is not learnt, and within a frame the slot object
        // deactivates itself.
        statusPLAYER.skill3 = 0;
        Engine.Frame();
        Assert.False(slot.activeSelf);
    }

    /// <summary>
    /// Builds an active ally at x with the Animator and Rigidbody2D it reads. npcA and npcB are set
    /// as opposites, so slotB picks the second slot.
    /// </summary>
    static NPCAI Ally(float x, bool slotB = false)
    {
        var o = Obj();
        o.transform.position = new Vector3(x, 0);
        o.AddComponent<Animator>();
        o.AddComponent<Rigidbody2D>();
        var ally = o.AddComponent<NPCAI>();
        ally.npcA = !slotB;
        ally.npcB = slotB;
        o.SetActive(true);
        return ally;
    }

    [Fact]
    public void Job19_an_ally_finds_its_enemy_walks_to_it_and_attacks()
    {
        // One ally bought, and one musuh enemy 20 units to the right.
        statusPLAYER.NPC = 1;
        new GameObject { tag = "musuh" }.transform.position = new Vector3(20, 0);
        var ally = Ally(0);
        var anim = ally.GetComponent<Animator>();
        // For the first 0.9 s the ally stays at x = 0. After 4 more seconds it stands about 15,
        // i.e. 5 short of the enemy, attacking with a horizontal speed of 10.
        Engine.Run(0.9f);
        Assert.Equal(0f, ally.transform.position.x);
        Engine.Run(4);
        Assert.InRange(ally.transform.position.x, 14.8f, 15.2f);
        Assert.True(anim.GetBool("attack1"));
        Assert.Equal(10f, ally.GetComponent<Rigidbody2D>().velocity.x);
        Land(ally.gameObject);
        Assert.False(anim.GetBool("jump"));
    }

    [Fact]
    public void An_ally_beyond_the_bought_count_leaves_and_one_in_range_attacks_at_once()
    {
        statusPLAYER.NPC = 1;
        new GameObject { tag = "musuh" }.transform.position = new Vector3(-4, 0);
        // With only one ally bought, an npcB ally is taken out of the scene within a frame.
        var extra = Ally(0, slotB: true);
        Engine.Frame();
        Assert.False(InScene(extra.gameObject));

        var ally = Ally(0);
        var anim = ally.GetComponent<Animator>();
        // The enemy at x = −4 is already in range, so attack1 comes within 70 frames, the ally
        // does not walk, and its speed is −10, towards the enemy on the left.
        for (int i = 0; i < 70 && !anim.GetBool("attack1"); i++) Engine.Frame();
        Assert.True(anim.GetBool("attack1"));
        Engine.Frame();
        Assert.Equal(0f, ally.transform.position.x);
        Assert.Equal(-10f, ally.GetComponent<Rigidbody2D>().velocity.x);

        // Replacing the enemy with one at x = 20 sets the ally walking right again within 2 s.
        Object.Destroy(GameObject.FindWithTag("musuh"));
        new GameObject { tag = "musuh" }.transform.position = new Vector3(20, 0);
        Engine.Run(2);
        Assert.True(ally.transform.position.x > 0);
    }

    [Fact]
    public void Job20_follower_slides_along_y0_towards_the_player_until_44_away()
    {
        // The player is at (10, 3), off the follower's y = 0 line.
        new GameObject { tag = "Player" }.transform.position = new Vector3(10, 3);
        var follower = With<FollowObject>();
        Engine.Run(3);
        // After 3 s the follower keeps y = 0 and stops near x = 6.8. That is √(3.2² + 3²) ≈ 4.4
        // from the player, the gap in the test's name.
        Assert.Equal(0f, follower.transform.position.y);
        Assert.InRange(follower.transform.position.x, 6.7f, 6.9f);
    }
}
