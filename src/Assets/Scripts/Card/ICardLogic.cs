public interface ICardLogic //логика карты, вызываемая каждый кадр
{
    void CardLogic();
}
