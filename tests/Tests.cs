/*
 * Drives the state machine, its navigation and menu actions, and an agent controller through the
 * stub player loop or direct calls. GameObject.scene is static, so objects made by earlier tests
 * in the same process stay in the scene and are updated too.
 */
using elbeRo.StateMachine;
using elbeRo.StateMachine.Actions.NavMeshAgent;
using elbeRo.StateMachine.Actions.UI;
using elbeRo.StateMachine.Conditions.Application;
using elbeRo.StateMachine.Conditions.NavMeshAgent;
using elbeRo.StateMachine.Parameters;
using elbeRo.UI.Window;
using HorseHotel.Data;
using HorseHotel.GameLogic.Agent;
using HorseHotel.GameLogic.Minigames.StateMachine;
using UnityEngine;
using Xunit;

public class Tests {
	[Fact]
	public void MachineEntersNextStateOnceAgentArrives() {
		GameObject agent = new GameObject("Agent");
		Vector3 destination = new Vector3(1, 0, 0);
		// The transition to index 1 needs both the arrival condition and an IsWebPlayer configured
		// with false to validate.
		FiniteStateMachine.State first = new FiniteStateMachine.State()
			.Set("actions", new[] { agent.AddComponent<SetDestination>().Set("destination", new Vector3Parameter().Set("value", destination)) })
			.Set("transitions", new[] { new FiniteStateMachine.Transition().Set("target", 1).Set("conditions", new SerializedCondition[] { agent.AddComponent<HasReachedTarget>().Set("equals", true), agent.AddComponent<IsWebPlayer>().Set("isWebPlayer", false) }) });
		FiniteStateMachine.State second = new FiniteStateMachine.State();
		FiniteStateMachine machine = agent.AddComponent<FiniteStateMachine>().Set("states", new[] { first, second });
		NavMeshAgent navMeshAgent = agent.AddComponent<NavMeshAgent>();
		// The first frame runs Start and enters first, and with the agent at the origin, 1 away
		// from the destination, the machine stays there.
		PlayerLoop.Update();
		Assert.Equal(destination, navMeshAgent.destination);
		Assert.Same(first, machine.CurrentState);
		agent.transform.position = destination;
		PlayerLoop.Update();
		Assert.Same(second, machine.CurrentState);
		// A fresh IsWebPlayer, with its field left unset, does not validate.
		Assert.False(agent.AddComponent<IsWebPlayer>().Validate());
	}

	[Fact]
	public void SetDestinationPrefersTarget() {
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(2, 0, 0);
		GameObject agent = new GameObject("Agent");
		NavMeshAgent navMeshAgent = agent.AddComponent<NavMeshAgent>();
		// Only target is set, through a parameter forwarding to one holding the object, so the
		// resulting destination proves the link is followed.
		agent.AddComponent<SetDestination>().Set("target", new GameObjectParameter().Set("parameter", new GameObjectParameter().Set("value", target))).OnStateEnter();
		Assert.Equal(target.transform.position, navMeshAgent.destination);
	}

	[Fact]
	public void DeactivateMenuClosesMenuThroughManager() {
		Menu pause = new GameObject("Pause").AddComponent<Menu>();
		Menu hud = new GameObject("Hud").AddComponent<Menu>();
		TriggerParameter finished = new TriggerParameter();
		DeactivateMenu action = new GameObject("Action").AddComponent<DeactivateMenu>().Set("menuName", "Pause").Set("finishedTrigger", new TriggerParameter().Set("parameter", finished));
		// No MenuManager exists yet, and the asserts show that nothing changes, the trigger
		// included.
		action.OnStateEnter();
		Assert.True(pause.gameObject.activeSelf);
		Assert.False(finished.Value);
		new GameObject("Menus").AddComponent<MenuManager>().Set("menus", new[] { hud, pause });
		// Now only Pause closes, and finished turns true through the forwarding trigger.
		action.OnStateEnter();
		Assert.False(pause.gameObject.activeSelf);
		Assert.True(hud.gameObject.activeSelf);
		Assert.True(finished.Value);
	}

	[Fact]
	public void AgentControllerReachesAgentAndDisposeUnlinks() {
		Record record = new Record();
		Agent agent = new Agent();
		Controller controller = new Controller(record, agent);
		// The test links both sides to the controller itself.
		record.Controller = agent.Controller = controller;
		controller.TriggerAnimation("jump");
		// Played joins trigger and index, so jump-1 shows that the default index -1 was passed.
		Assert.Equal("jump-1", agent.Played);
		controller.PlayAnimation("walk", 2);
		Assert.Equal("walk2", agent.Played);
		// This compiles only through a conversion of Controller to bool.
		Assert.True(controller);
		// Dispose is expected to clear the controller on both record and agent.
		controller.Dispose();
		Assert.Null(record.Controller);
		Assert.Null(agent.Controller);
	}

	private class Record : AbstractAgentRecord {
	}

	private class Agent : IAgent {
		public string Played;

		public IAgentController Controller { get; set; }

		public void TriggerAnimation(string trigger, int index = -1) {
			Played = trigger + index;
		}
	}

	private class Controller : AbstractAgentController {
		public Controller(AbstractAgentRecord record, IAgent agent) : base(record, agent) {
		}

		public override MinigameRuntime CurrentMinigameRuntime { get; set; }
	}
}
