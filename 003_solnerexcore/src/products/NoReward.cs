/*
 * A reward definition that adds nothing to RewardDefinition.
 */
namespace solnerex.core.products {
  public class NoReward : RewardDefinition {}
}
